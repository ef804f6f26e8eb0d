// Stand-in for the Firebase Analytics service: an event is written to the console, not sent.
using System;
using System.Linq;

namespace Firebase.Analytics {

	public class Parameter {

		public string name;
		public long value;

		public Parameter (string name, long value) {
			this.name = name;
			this.value = value;
		}
	}

	public static class FirebaseAnalytics {

		public const string EventLevelUp = "level_up";
		public const string ParameterLevel = "level";

		public static void LogEvent (string name, params Parameter [] parameters) {
			Console.WriteLine ("analytics: " + name + string.Concat (parameters.Select (p => " " + p.name + "=" + p.value)));
		}
	}
}

// Stand-in for the Unity engine's UI, event-system and scene-management parts that src/ names.
namespace UnityEngine.UI {

	public class Slider : Component {
		/// <summary>
		/// A plain field here; Unity's slider clamps the value and raises onValueChanged.
		/// </summary>
		public float value;
	}

	public class Toggle : Component {
		public bool isOn;
	}

	public class Text : Component {
		public string text;
	}
}

namespace UnityEngine.SceneManagement {

	public class SceneManager {
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
		public Vector2 position;
	}

	public interface IDragHandler {
		void OnDrag (PointerEventData eventData);
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}
}

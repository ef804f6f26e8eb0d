/*
 * Forces the toggle back off whenever its value-change handler is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class rememberChoice : MonoBehaviour {

	public Toggle myToggle;
	public void OnValueChanged () {
		myToggle.isOn = false;
	}
}

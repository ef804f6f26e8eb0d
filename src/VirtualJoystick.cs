using UnityEngine;
using UnityEngine.EventSystems;

public class VirtualJoystick : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler {

	public float radius = 100;
	public Vector3 InputDirection;

	public void OnDrag (PointerEventData ped) {
		// x across and z up, from the pointer's offset to the joystick's centre, at most length 1.
		InputDirection = new Vector3 (ped.position.x - transform.position.x, 0, ped.position.y - transform.position.y) / radius;
		if (InputDirection.magnitude > 1) {
			InputDirection = InputDirection.normalized;
		}
	}

	public void OnPointerDown (PointerEventData ped) {
		OnDrag (ped);
	}

	public void OnPointerUp (PointerEventData ped) {
		InputDirection = Vector3.zero;
	}
}

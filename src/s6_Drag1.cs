using UnityEngine;

/// <summary>
/// A mould, taken into the oven.
/// </summary>
public class s6_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "OvenCollider", "Arrow1")) {
			GameObject.Find ("scene6").GetComponent<scene6> ().CakeIn ();
		}
	}
}

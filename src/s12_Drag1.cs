using UnityEngine;

/// <summary>
/// The filling machine, taken over the box.
/// </summary>
public class s12_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "FillCollider", "Arrow1")) {
			GameObject.Find ("scene12").GetComponent<scene12> ().MachineMove ();
		}
	}
}

using UnityEngine;

/// <summary>
/// The scanned item, taken to the bag.
/// </summary>
public class s2_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "BagCollider", "Arrow2")) {
			GameObject.Find ("scene2").GetComponent<scene2> ().JumpMove ();
		}
	}
}

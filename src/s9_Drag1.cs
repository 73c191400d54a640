using UnityEngine;

/// <summary>
/// A cake, packed into its box in scene9 or scene99.
/// </summary>
public class s9_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "PackCollider", "Arrow1")) {
			scene9 packing = FindObjectOfType<scene9> ();
			if (packing) {
				packing.MoveDown ();
			} else {
				FindObjectOfType<scene99> ().MoveDown ();
			}
		}
	}
}

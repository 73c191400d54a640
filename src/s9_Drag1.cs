using UnityEngine;

/// <summary>
/// A cake, packed into its box in scene9 or scene99.
/// </summary>
public class s9_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "PackCollider", "Arrow1")) {
			if (GameObject.Find ("scene9").GetComponent<scene9> ()) {
				GameObject.Find ("scene9").GetComponent<scene9> ().MoveDown ();
			} else {
				GameObject.Find ("scene99").GetComponent<scene99> ().MoveDown ();
			}
		}
	}
}

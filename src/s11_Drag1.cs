using UnityEngine;

/// <summary>
/// A cake, put on the shelf.
/// </summary>
public class s11_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "ShelfCollider", "Arrow1")) {
			GameObject.Find ("scene11").GetComponent<scene11> ().jump ();
		}
	}
}

using UnityEngine;

/// <summary>
/// A cup, put into the mould.
/// </summary>
public class s21_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "MoldCollider", "Arrow1")) {
			GameObject.Find ("scene21").GetComponent<scene21> ().Child ();
		}
	}
}

using UnityEngine;

/// <summary>
/// A cake, put into the bag.
/// </summary>
public class final_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (name == "cake1" && Dropped (other, "BagCollider", "Arrow1")) {
			GameObject.Find ("final").GetComponent<final> ().ScaleDown1 ();
		}
		if (name == "cake2" && Dropped (other, "BagCollider", "Arrow2")) {
			GameObject.Find ("final").GetComponent<final> ().ScaleDown2 ();
		}
	}
}

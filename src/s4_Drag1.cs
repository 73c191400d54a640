using UnityEngine;

/// <summary>
/// The colour bottle or the spoon, taken to the mould.
/// </summary>
public class s4_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (name == "spoon") {
			if (Dropped (other, "MoldCollider", "Arrow2")) {
				GameObject.Find ("scene4").GetComponent<scene4> ().SpoonOut ();
			}
		} else if (Dropped (other, "MoldCollider", "Arrow1")) {
			GameObject.Find ("scene4").GetComponent<scene4> ().ColourRotate ();
		}
	}
}

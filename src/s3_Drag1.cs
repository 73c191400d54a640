using UnityEngine;

/// <summary>
/// An ingredient, poured into the bowl.
/// </summary>
public class s3_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (name == "sugar" && Dropped (other, "BowlCollider", "Arrow1")) {
			GameObject.Find ("scene3").GetComponent<scene3> ().SugarRotate1 ();
		}
		if (name == "floor" && Dropped (other, "BowlCollider", "Arrow2")) {
			GameObject.Find ("scene3").GetComponent<scene3> ().SugarRotate2 ();
		}
		if (name == "egg" && Dropped (other, "BowlCollider", "Arrow3")) {
			GameObject.Find ("scene3").GetComponent<scene3> ().EggMove1 ();
		}
		if (name == "powder" && Dropped (other, "BowlCollider", "Arrow4")) {
			GameObject.Find ("scene3").GetComponent<scene3> ().SugarRotate3 ();
		}
		if (name == "milk" && Dropped (other, "BowlCollider", "Arrow5")) {
			GameObject.Find ("scene3").GetComponent<scene3> ().SugarRotate4 ();
		}
	}
}

using UnityEngine;

/// <summary>
/// A box, loaded onto the truck.
/// </summary>
public class s13_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "TruckCollider", "Arrow1")) {
			GameObject.Find ("scene13").GetComponent<scene13> ().InTruck ();
		}
	}
}

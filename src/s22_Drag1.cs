using UnityEngine;

/// <summary>
/// A cup, taken out of the mould onto the tray.
/// </summary>
public class s22_Drag1 : Draggable {

	void OnTriggerEnter (Collider other) {
		if (Dropped (other, "TrayCollider", "Arrow" + GameManager.Instance.Counter1)) {
			GameObject.Find ("scene22").GetComponent<scene22> ().Child ();
		}
	}
}

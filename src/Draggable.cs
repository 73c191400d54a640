using UnityEngine;

/// <summary>
/// The object follows the pointer while it is held. Let go while this script is still on it, it
/// goes back to where it was picked up; a drop on its zone removes the script first.
/// </summary>
public class Draggable : MonoBehaviour {

	Vector3 startPosition;

	protected virtual void OnMouseDown () {
		startPosition = transform.position;
	}

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}

	void OnMouseUp () {
		transform.position = startPosition;
	}

	/// <summary>
	/// True when other is the drop zone: the script removes itself, so a second contact can't
	/// repeat the step, and hides the hint arrow that its scene showed for this drag.
	/// </summary>
	protected bool Dropped (Collider other, string zone, string arrow) {
		if (other.name != zone) {
			return false;
		}
		Destroy (this);
		GameObject.Find (arrow).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		return true;
	}
}

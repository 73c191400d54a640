using UnityEngine;

/// <summary>
/// Has no behaviour of its own; the yellow matching runs in ChocolateCollider under the name
/// YellowCollider.
/// </summary>
public class YellowCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

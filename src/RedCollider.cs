using UnityEngine;

/// <summary>
/// Has no behaviour of its own; the red matching runs in ChocolateCollider under the name
/// RedCollider.
/// </summary>
public class RedCollider : MonoBehaviour {

        // Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
	}

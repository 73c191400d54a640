using UnityEngine;

/// <summary>
/// Wobbles its object's rotation until the scene destroys this component and its iTween and sets
/// the rotation back.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	void Start () {
		iTween.RotateTo (gameObject, iTween.Hash ("z", 10f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
}

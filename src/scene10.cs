/*
 * Plays a drive-to-market scene. After 0.25 s, the camera pans linearly to x 9.6 over 5 s. At the
 * same moment the truck drives to (17.75, −0.9) over 5.2 s, with its tyres spinning in a loop and
 * the truck sound playing. When the truck's move completes, iTween calls Step20 on this object by
 * name. Step20 stops the sound and, one second later, shows the "next" button with sound and
 * particles.
 */
using UnityEngine;
using DG.Tweening;

public class scene10 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("CameraMove", 0.25f);
		Invoke ("TruckMove", 0.25f);
	}

	public  void CameraMove(){
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.6f, "y", 0f, "time", 5f, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	}

	public  void TruckMove(){
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
		// The "Step20" string must match the method name, because iTween sends oncomplete as a
		// message to oncompletetarget.
		iTween.MoveTo (GameObject.Find("truck"),iTween.Hash("x", 17.75f, "y",-0.9f, "time",5.2f , "easeType",iTween.EaseType.linear , "oncomplete", "Step20" , "oncompletetarget", gameObject)); 
		iTween.RotateTo (GameObject.Find("tyre1"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",360f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find("tyre2"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",360f,"easeType",iTween.EaseType.linear));
	}

	public void Step20(){
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		Debug.Log (" Next Button Comes in the Scene 10 ... Drive to Market ");
		Invoke ("next1", 1f);
	}

	public void next1(){
		particles ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 13f, "y", -2.5f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	private void particles(){
		GameObject.Find ("nicesound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("spiral10").GetComponent<ParticleSystem>().Play ();
	}

	private void play(){
		// Loads the scene with build index 19.
		Application.LoadLevel (19);
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation=ScreenOrientation.LandscapeLeft;

	}
}

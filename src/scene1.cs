/*
 * Runs a two-stage shopping scene. Start resets the counters and flags, pans the camera to the
 * first shelf, and then makes sugar1–5, floor1–5 and powder1–5 draggable. Update checks the
 * GameManager counters that CartCollider raises. When a type reaches its quota, Update shows that
 * type's tick and locks its leftover items, and it does this only once per type. After the first
 * three types are done, CameraMove2 opens the second shelf with colour, egg and milk. After those
 * three are done, Step20 closes the list, drives the cart away and brings in the "next" button.
 */
using UnityEngine;
using DG.Tweening;

public class scene1 : MonoBehaviour {

	/// <summary>
	/// Each type flag stays true while that type's quota is open. Update sets it to false when the
	/// quota is met, so the tick-and-lock block runs only once.
	/// </summary>
	public bool sugar ;
	public bool floor ;
	public bool powder;
	public bool colour ;
	public bool egg ;
	public bool milk ;
	/// <summary>
	/// Next1 and Next2 make sure CameraMove2 and Step20 are each scheduled only once.
	/// </summary>
	public bool Next1 ;
	public bool Next2 ;

	// Use this for initialization
	void Start () {
		// This reset has to happen before any item can reach the cart, so every quota counts from
		// zero and every flag starts open.
		booleanTrue ();
		Invoke ("CameraMove1", 0.5f);
	}

	public  void CameraMove1(){
		// Drag components are added only in OnComplete, after the pan finishes, so nothing can be
		// dragged while the camera moves. The loop bound i < 6 gives names 1–5. GameObject.Find
		// returns null for a name it cannot find, and the AddComponent call on it then throws.
		GameObject.Find ("tk2dCamera").transform.DOMove(new Vector3 (2.1f, 0f, -10f), 0.5f, false).SetEase (Ease.Linear).OnComplete (delegate() {
			for (int i = 1; i<6; i++) {
				GameObject.Find("sugar"+i).AddComponent<s1_Drag1>();
				GameObject.Find("sugar"+i).AddComponent<ScaleBtnEffect>();
			}
			
			for (int i = 1; i<6; i++) {
				GameObject.Find("floor"+i).AddComponent<s1_Drag1>();
				GameObject.Find("floor"+i).AddComponent<ScaleBtnEffect>();
			}
			
			for (int i = 1; i<6; i++) {
				GameObject.Find("powder"+i).AddComponent<s1_Drag1>();
				GameObject.Find("powder"+i).AddComponent<ScaleBtnEffect>();
			}      
		});
	}

	public  void CameraMove2(){
		Debug.Log (" Sugar DONE ");
		GameObject.Find ("tk2dCamera").transform.DOMove(new Vector3 (11.2f, 0f, -10f), 0.5f, false).SetEase (Ease.Linear).OnComplete (delegate() {
			// Colour and milk use indices 1–8 (i < 9), and egg uses 1–6 (i < 7).
			for (int i = 1; i<9; i++) {
				GameObject.Find("colour"+i).AddComponent<s1_Drag1>();
				GameObject.Find("colour"+i).AddComponent<ScaleBtnEffect>();
			}
			
			for (int i = 1; i<7; i++) {
				GameObject.Find("egg"+i).AddComponent<s1_Drag1>();
				GameObject.Find("egg"+i).AddComponent<ScaleBtnEffect>();
			}
			
			for (int i = 1; i<9; i++) {
				GameObject.Find("milk"+i).AddComponent<s1_Drag1>();
				GameObject.Find("milk"+i).AddComponent<ScaleBtnEffect>();
			}      
		});
	}

	public void Step20(){
		Debug.Log (" List Close "); 
		GameObject.Find ("List").transform.DOScale (new Vector3 (0, 0, 0), .35f).SetEase (Ease.InElastic).OnComplete (delegate() { 
			// The cart's world target x is CartCollider's local x plus 10. Captured items are its
			// children, so they leave with it.
			GameObject.Find ("cart").transform.DOMove(new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x+10, -1.90001f, 0), 1f).SetEase (Ease.Linear).OnComplete (delegate() {
				GameObject.Find ("next").transform.DOJump(new Vector3 (15f, -2.5f, 0), 4, 2, 1f).SetEase (Ease.InOutSine).OnComplete (delegate() {
					GameObject.Find ("bestsound").GetComponent<AudioSource>().Play ();
					GameObject.Find ("Hit3").GetComponent<ParticleSystem>().Play ();
					// Invoke calls next1 by name one second after the button finishes its two-hop
					// jump.
					Invoke("next1",1f);
				}) ;
			}); 
		});
	}

/// <summary>
/// Snaps "next" to (15, −2.5) in 0.1 s, then pulses its scale to 1.1 and back in an endless
/// ping-pong loop.
/// </summary>
public void next1(){
		particles ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 15f, "y", -2.5f, "time", 0.1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	private void particles(){
		GameObject.Find ("wellsound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("spiral10").GetComponent<ParticleSystem>().Play ();
	}

	private void play(){
		// Loads the scene with build index 4.
		Application.LoadLevel (4);
	}

	public void booleanTrue(){
		sugar = true;
		floor = true;
		powder = true;
		colour = true;
		egg = true;
		milk = true;
		Next1 = true;
		Next2 = true;
		GameManager.Instance.SugarCount = 0;
		GameManager.Instance.FloorCount = 0;
		GameManager.Instance.PowderCount = 0;
		GameManager.Instance.ColourCount = 0;
		GameManager.Instance.EggCount = 0;
		GameManager.Instance.MilkCount =0;
	}
	
	// Update is called once per frame
	void Update () {
		// The orientation is set to LandscapeLeft again on every frame.
		Screen.orientation=ScreenOrientation.LandscapeLeft;

		// When the count equals the quota, only the items that still hold s1_Drag1 are locked,
		// meaning the ones not yet in the cart. For example, if sugar1 and sugar2 were captured,
		// sugar3–5 lose their drag, scale effect, iTween and collider.
		if (GameManager.Instance.SugarCount == 2  && sugar) {
			sugar = false;
			GameObject.Find ("tick1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			for(int i=1 ; i<6 ; i++){
				if(GameObject.Find("sugar"+i).GetComponent<s1_Drag1>()){
					Destroy(GameObject.Find("sugar"+i).GetComponent<s1_Drag1>());
					Destroy(GameObject.Find("sugar"+i).GetComponent<ScaleBtnEffect>());
					Destroy(GameObject.Find("sugar"+i).GetComponent<iTween>());
					GameObject.Find("sugar"+i).GetComponent<BoxCollider>().enabled  = false ;
				}
			}
		}

		if (GameManager.Instance.FloorCount == 2  && floor) { 
			floor = false;
			GameObject.Find ("tick2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			for(int i=1 ; i<6 ; i++){
				if(GameObject.Find("floor"+i).GetComponent<s1_Drag1>()){
					Destroy(GameObject.Find("floor"+i).GetComponent<s1_Drag1>());
					Destroy(GameObject.Find("floor"+i).GetComponent<ScaleBtnEffect>());
					Destroy(GameObject.Find("floor"+i).GetComponent<iTween>());
					GameObject.Find("floor"+i).GetComponent<BoxCollider>().enabled  = false ;
				}
			}
		}

		if (GameManager.Instance.PowderCount == 1 && powder) {
			powder = false;
			GameObject.Find ("tick3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			for(int i=1 ; i<6 ; i++){
				if(GameObject.Find("powder"+i).GetComponent<s1_Drag1>()){
					Destroy(GameObject.Find("powder"+i).GetComponent<s1_Drag1>());
					Destroy(GameObject.Find("powder"+i).GetComponent<ScaleBtnEffect>());
					Destroy(GameObject.Find("powder"+i).GetComponent<iTween>());
					GameObject.Find("powder"+i).GetComponent<BoxCollider>().enabled  = false ;
				}
			}
		}

		if (GameManager.Instance.ColourCount == 4 && colour) {
			colour = false;
			GameObject.Find ("tick4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			for(int i=1 ; i<9 ; i++){
				if(GameObject.Find("colour"+i).GetComponent<s1_Drag1>()){
					Destroy(GameObject.Find("colour"+i).GetComponent<s1_Drag1>());
					Destroy(GameObject.Find("colour"+i).GetComponent<ScaleBtnEffect>());
					Destroy(GameObject.Find("colour"+i).GetComponent<iTween>());
					GameObject.Find("colour"+i).GetComponent<BoxCollider>().enabled  = false ;
				}
			}
		}

		if (GameManager.Instance.EggCount == 2 && egg) {
			egg = false;
			GameObject.Find ("tick5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			for(int i=1 ; i<7 ; i++){
				if(GameObject.Find("egg"+i).GetComponent<s1_Drag1>()){
					Destroy(GameObject.Find("egg"+i).GetComponent<s1_Drag1>());
					Destroy(GameObject.Find("egg"+i).GetComponent<ScaleBtnEffect>());
					Destroy(GameObject.Find("egg"+i).GetComponent<iTween>());
					GameObject.Find("egg"+i).GetComponent<BoxCollider>().enabled  = false ;
				}
			}
		}

		if (GameManager.Instance.MilkCount == 3 && milk) {
			milk = false;
			GameObject.Find ("tick6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			for(int i=1 ; i<9 ; i++){
				if(GameObject.Find("milk"+i).GetComponent<s1_Drag1>()){
					Destroy(GameObject.Find("milk"+i).GetComponent<s1_Drag1>());
					Destroy(GameObject.Find("milk"+i).GetComponent<ScaleBtnEffect>());
					Destroy(GameObject.Find("milk"+i).GetComponent<iTween>());
					GameObject.Find("milk"+i).GetComponent<BoxCollider>().enabled  = false ;
				}
			}
		}

		// Fires once all three first-shelf flags are cleared. The 1.5 s delay lets the last hop
		// and its effects play before the camera moves.
		if (!sugar && !floor && !powder && Next1) {
			Next1 = false;
			Invoke("CameraMove2",1.5f);
		}

		// Fires once colour, egg and milk are all done. Step20 then runs 1.5 s later.
		if (!colour && !egg && !milk && Next2) {
			Next2 = false;
			Invoke("Step20",1.5f);
		}
	}
}

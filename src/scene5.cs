/*
 * Runs three rounds on a belt. MoldIn slides mold1 to mold3 in while the belt animation plays,
 * then shows four arrows and enables buttons gol1 to gol4. Each GolButton press disables its own
 * button and scales up one colour layer in the current mold, and each finished layer adds one to
 * nn. When nn reaches 4, 8 or 12, MoldMoveForward carries the mold off and then starts either the
 * next mold or, after the twelfth layer, the finish sequence through Step20 and next1. counter
 * picks which mold and layers are named, and nn counts layers across all molds.
 */
using UnityEngine;
using DG.Tweening;

public class scene5 : MonoBehaviour {

	/// <summary>
	/// Current mold number, 1 to 3 during play.
	/// </summary>
	public int counter;
	/// <summary>
	/// Total layers finished over all molds; it is never reset after Start, so 4, 8 and 12 mark the
	/// end of molds one, two and three.
	/// </summary>
	public int nn;

	void Start () {
		counter = 0;
		nn = 0;
		GameObject.Find ("gol1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("gol2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("gol3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("gol4").GetComponent<tk2dButton> ().enabled = false;
		Invoke ("MoldIn", 0.5f);
	}

	public void MoldIn()
	{
		counter++;
		// Molds run while counter is 1 to 3; Belt5 plays only while a mold is moving and BeltIdle5
		// is restored on arrival.
		if (counter < 4) {
			GameObject.Find ("awesomesound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Hit3").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("layer").GetComponent<Animator> ().Play ("Belt5");
			GameObject.Find ("mold" + counter).transform.DOMove (new Vector3 (-2.789f,-1.694f,1), 2f).SetEase(Ease.Linear).OnComplete(() =>
				{
					GameObject.Find ("layer").GetComponent<Animator> ().Play ("BeltIdle5");
					GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
					GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
					GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
					GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
					GameObject.Find ("gol1").GetComponent<tk2dButton> ().enabled = true;
					GameObject.Find ("gol2").GetComponent<tk2dButton> ().enabled = true;
					GameObject.Find ("gol3").GetComponent<tk2dButton> ().enabled = true;
					GameObject.Find ("gol4").GetComponent<tk2dButton> ().enabled = true;
				});
		} else {
			// Reached only if MoldIn runs after the third mold; MoldMoveForward calls Step20 at nn
			// 12 instead.
			counter = 0;
			Invoke ("Step20", 0.5f);
			GameObject.Find ("layer").GetComponent<Animator> ().Play ("BeltIdle5");
		}
	}


	/// <summary>
	/// num selects the arrow, button, BlueN effect and layer: 1 yellow, 2 blue, 3 black, 4 red,
	/// each suffixed with counter, so button 3 on mold 2 scales black2.
	/// </summary>
	public void GolButton(int num){
		GameObject.Find ("Arrow" +num).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// Disabling the pressed button lets each of the four buttons count once per mold, which
		// keeps nn landing exactly on 4, 8 and 12.
		GameObject.Find ("gol" + num).GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Blue" +num).GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("bestsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit5").GetComponent<ParticleSystem> ().Play ();
		if (num == 1) {
			GameObject.Find ("yellow" + counter).transform.DOScale (new Vector3 (1f,1f,1f),1.5f).SetEase (Ease.Linear).SetDelay (0.2f).OnComplete (() => {
				nn++; 
				// Checked in the tween callback, so the mold moves on only after its fourth layer
				// finishes growing; on mold 2 the presses take nn from 5 to 8.
				if (nn == 4) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 8) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 12) {
					Invoke ("MoldMoveForward", 0.35f);
				}
			});
		}
		
		if (num == 2) {
			GameObject.Find ("blue" + counter).transform.DOScale (new Vector3 (1f,1f,1f),1.5f).SetEase (Ease.Linear).SetDelay (0.2f).OnComplete (() => {
				nn++; 
				if (nn == 4) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 8) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 12) {
					Invoke ("MoldMoveForward", 0.35f);
				}
			});
		}

		if (num == 3) {
			GameObject.Find ("black" + counter).transform.DOScale (new Vector3 (1f,1f,1f),1.5f).SetEase (Ease.Linear).SetDelay (0.2f).OnComplete (() => {
				nn++; 
				if (nn == 4) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 8) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 12) {
					Invoke ("MoldMoveForward", 0.35f);
				}
			});
		}

		if (num == 4) {
			GameObject.Find ("red" + counter).transform.DOScale (new Vector3 (1f,1f,1f),1.5f).SetEase (Ease.Linear).SetDelay (0.2f).OnComplete (() => {
				nn++; 
				if (nn == 4) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 8) {
					Invoke ("MoldMoveForward", 0.35f);
				}
				if (nn == 12) {
					Invoke ("MoldMoveForward", 0.35f);
				}
			});
		}
		
	}

	public void MoldMoveForward(){
		GameObject.Find("tasksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
		// All four Blue effects are stopped because each button press started its own.
		GameObject.Find ("Blue1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Blue2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Blue3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Blue4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("layer").GetComponent<Animator> ().Play ("Belt5");
		GameObject.Find ("mold" + counter).transform.DOMove (new Vector3 (13f,-1.694f,1), 2f).SetEase(Ease.Linear).OnComplete(() =>{
			// nn is 12 only after the third mold, so the first two departures bring in the next
			// mold.
			if (nn == 12) {
				Invoke ("Step20", 0.25f);
			} else {
				Invoke ("MoldIn", 0.25f);
				
			}
			GameObject.Find ("layer").GetComponent<Animator> ().Play ("BeltIdle5");
		});
	}

	public void Step20()
	{
		Debug.Log (" Next Button Comes in the Scene 5 .... Fill in CupCakes ");
		Invoke ("next1", 1f);
	}
	
	
	public void next1 ()
	{
		particles ();
		
		// Bounces next in to (4, -0.1) and keeps it pulsing in scale.
		iTween.MoveTo (GameObject.Find ("next"),iTween.Hash("x",4f,"y",-0.1f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget" ,gameObject));
		iTween.ScaleTo (GameObject.Find ("next"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}
	
	
	
	void particles ()
	{
		GameObject.Find("nicesound").GetComponent<AudioSource>().Play();
		GameObject.Find ("spiral10").GetComponent<ParticleSystem> ().Play ();
	}
	
	void play()
	{
		Application.LoadLevel (9);
	}




	void Update(){
		// Reapplied every frame so the scene stays in landscape.
		Screen.orientation = ScreenOrientation.Landscape;
		
	}

}

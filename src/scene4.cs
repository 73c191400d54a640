/*
 * Runs four rounds driven by counter. ContainerIn slides container c1 to c4 into place, one per
 * round. GolBtn spins gol, grows the matching cL object and brings in colourN with a drag
 * component. ColourRotate tilts colourN, sends it away and brings in the spoon, and SpoonOut
 * returns the container to bN's position before starting the next round. Objects are found by name
 * with counter appended, and tween callbacks read counter when they finish, so it must stay fixed
 * through a round; after round four Step20 and next1 bring in the next button.
 */
using UnityEngine;
using DG.Tweening;

public class scene4 : MonoBehaviour {

	/// <summary>
	/// Round number 1 to 4, shared by every method and mirrored into GameManager.Instance.Counter;
	/// 0 means no round is running.
	/// </summary>
	public int counter;

	void Start () {
		counter = 0;
		GameManager.Instance.Counter = counter;
		// gol stays unclickable until the first container has arrived.
		GameObject.Find ("gol").GetComponent<tk2dButton> ().enabled = false;
		Invoke ("ContainerIn", 0.5f);
	}



	public void ContainerIn()
	{
		// Incremented before the check, so the call from Start gives round 1 and the fourth call
		// gives round 4.
		counter++;
		if (counter < 5) {
			GameManager.Instance.Counter = counter;
			GameObject.Find ("c" + counter).transform.DOMove (new Vector3 (-3.59f,-2.316f,0), 0.75f).SetEase(Ease.Linear).OnComplete(() =>
				{
					GameObject.Find("coolsound").GetComponent<AudioSource>().Play();
					GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
					// Enabling gol only after the slide keeps GolBtn from starting before the
					// container is in place.
					GameObject.Find ("gol").GetComponent<tk2dButton> ().enabled = true;
					
				});
		} else {
			// Reached only if ContainerIn runs again after round 4; SpoonOut ends the rounds
			// through Step20 instead.
			counter = 0;
			GameManager.Instance.Counter = counter;
			Invoke ("", 0.5f);
		
		}
		
	}


	public void GolBtn(){
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// Disabling gol first stops a second tap from starting overlapping tweens in the same
		// round.
		GameObject.Find ("gol").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("SugarP").GetComponent<ParticleSystem> ().Play ();
		// Spins gol to -1080 degrees at 360 degrees per second, so from 0 that is three turns in
		// about three seconds.
		iTween.RotateTo (GameObject.Find ("gol"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.none, "speed", 360f, "easeType", iTween.EaseType.linear));

		// colourN only arrives after cLN has scaled up over 1.5 seconds, and it gets s4_Drag1 only
		// once its move ends, so it cannot be dragged mid-flight.
		GameObject.Find ("cL" + counter).transform.DOScale (new Vector3(1f,1f,1f),1.5f).SetEase(Ease.Linear).OnComplete(()=>{
			GameObject.Find ("SugarP").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("colour" + counter).transform.DOMove (new Vector3(-1.307f,-0.363f,0), 0.75f).SetEase(Ease.Linear).OnComplete(()=>{
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	 			GameObject.Find ("colour" + counter).AddComponent<s4_Drag1>();
			});
		});
		
	}


	public void ColourRotate(){
		GameObject.Find ("bestsound").GetComponent<AudioSource> ().Play();
		GameObject.Find ("Hit4").GetComponent<ParticleSystem> ().Play();
		// Adds 65 degrees to colourN's z rotation, holds 1.5 seconds while BlueN plays, snaps back
		// to 0, then sends it off to x 15 before the spoon slides in and becomes draggable.
		GameObject.Find("colour" + counter).transform.DORotate (new Vector3(0,0,65),0.5f,RotateMode.LocalAxisAdd).SetEase(Ease.InElastic).OnComplete(()=>{
			GameObject.Find ("Blue" + counter).GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("colour" + counter).transform.DORotate (new Vector3(0,0,0),0.1f,RotateMode.Fast).SetEase (Ease.InBounce).SetDelay (1.5f).OnComplete(()=>{ 
				GameObject.Find ("Blue" + counter).GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("tasksound2").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Hit5").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find("colour" + counter).transform.DOMove (new Vector3(15f,-0.363f,0), 0.75f).SetEase(Ease.Linear).SetDelay(0.5f).OnComplete(()=>{
				GameObject.Find("spoon").transform.DOMove (new Vector3(-3.5969f,-0.2727f,0), 0.65f).SetEase(Ease.Linear).SetDelay(0.3f).OnComplete(()=>{
					GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	 				GameObject.Find ("spoon").AddComponent<s4_Drag1>();
				});
				});
			});
		});
	}

	public void SpoonOut(){
		GameObject.Find ("coolsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spoon").transform.DOMove (new Vector3(15f,1f,0), 0.65f).SetEase (Ease.Linear).OnComplete (() => {
			// Each container ends at the local position of its matching bN object, so moving bN in
			// the scene changes where the container lands.
			GameObject.Find ("c" + counter).transform.DOMove (new Vector3 (GameObject.Find ("b" + counter).transform.localPosition.x,GameObject.Find ("b" + counter).transform.localPosition.y,0), 1f).SetEase (Ease.Linear).OnComplete (() => {
				// Rounds 1 to 3 start another ContainerIn; after round 4 counter is reset and the
				// finish sequence starts one second later.
				if (counter < 4) {
					Invoke ("ContainerIn", 0.5f);
				} else {
					counter = 0;
					GameManager.Instance.Counter = 0;
					Invoke ("Step20", 1f);
					
				}
			});
		});
		
		
	}

	public void Step20()
	{
		Debug.Log (" Nexy Bitton comes in the scene 4 ... Molds  Filling with colours ");
		Invoke ("next1", 1f);
	}


	public void next1 ()
	{
		particles ();
		
		// Bounces next in to (4, -0.9) over one second while a ping-pong scale tween keeps it
		// pulsing toward 1.1.
		iTween.MoveTo (GameObject.Find ("next"),iTween.Hash("x",4f,"y",-0.9f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget" ,gameObject));
		iTween.ScaleTo (GameObject.Find ("next"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}


	
	void particles ()
	{
		GameObject.Find("goodsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("spiral10").GetComponent<ParticleSystem> ().Play ();
	}
	
	void play()
	{
		Application.LoadLevel (7);
	}




	void Update(){
		// Reapplied every frame so the scene stays in landscape.
		Screen.orientation = ScreenOrientation.Landscape;

	}

}

/*
 * Guides the oven step. door1 is enabled first, and pressing it hides door1's sprite, shows
 * door2's and starts bringing in mold1 to mold3 one at a time, each made draggable with s6_Drag1
 * after it arrives. CakeIn jumps the matching moldNa piece and then calls MoldIn for the next
 * mold, so counter advances once per cake. After the third mold, door2 is enabled, and pressing it
 * swaps the door sprites back and starts the finish sequence.
 */
using UnityEngine;
using DG.Tweening;

public class scene6 : MonoBehaviour {

	/// <summary>
	/// Current mold number; 1 to 3 while molds are handled, reset to 0 after the last.
	/// </summary>
	public int counter;

	void Start () {
		counter = 0;
		GameObject.Find ("door1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("door2").GetComponent<tk2dButton> ().enabled = false;
		Invoke ("DoorTrue1", 0.5f);
	}

	public void DoorTrue1(){
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("door1").GetComponent<tk2dButton> ().enabled = true;
	}


	public void DoorButton1(){
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("door1").GetComponent<tk2dButton> ().enabled = false;
		
		// The doors are toggled by sprite alpha, so only one of door1 and door2 shows at a time.
		GameObject.Find("door1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("door2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		Invoke ("MoldIn", 0.5f);
	}


	public void MoldIn()
	{
		counter++;
		// counter reaches 4 on the call after the third cake, which resets it and enables the
		// second door.
		if (counter < 4) {
			GameObject.Find ("mold" + counter).transform.DOMove (new Vector3 (-2.8225f, -1.614f,1), 2f).SetEase(Ease.Linear).OnComplete(() =>
				{
					GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
					GameObject.Find ("mold" + counter).AddComponent<s6_Drag1>();
				});
		} else {
			counter = 0;
			Invoke ("DoorTrue2", 0.5f);
		}
	}
	

	public void CakeIn()
	{
		GameObject.Find("tasksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit5").GetComponent<ParticleSystem> ().Play ();
		// Jumps moldNa toward its own local x and y with z 0, height 1, one jump over one second,
		// and only then calls MoldIn for the next mold.
		GameObject.Find ("mold" + counter + "a").transform.DOJump (new Vector3(GameObject.Find ("mold" + counter + "a").transform.localPosition.x,GameObject.Find ("mold" + counter + "a").transform.localPosition.y,0),1,1,1).SetEase (Ease.Linear).OnComplete(()=>{
			Invoke ("MoldIn", 0.35f);
		});

	}


	public void DoorTrue2(){
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("door2").GetComponent<tk2dButton> ().enabled = true;
	}
	
	
	public void DoorButton2(){
		GameObject.Find ("goodworksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("door2").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find("door1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("door2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		Invoke ("Step20", 0.5f);
	}

	public void Step20()
	{
		Debug.Log (" Next Button Comes in the Scene 6 .... Baking In Oven ");
		Invoke ("next1", 1f);
	}

	
	
	public void next1 ()
	{
		particles ();
		
		// Bounces next in to (4, -2) over one second and keeps it pulsing in scale.
		iTween.MoveTo (GameObject.Find ("next"),iTween.Hash("x",4f,"y",-2.0f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget" ,gameObject));
		iTween.ScaleTo (GameObject.Find ("next"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}

	void particles ()
	{
		GameObject.Find("nicesound").GetComponent<AudioSource>().Play();
		GameObject.Find ("spiral10").GetComponent<ParticleSystem> ().Play ();
	}
	
	void play()
	{
		Application.LoadLevel (10);
	}



	void Update(){
		// Reapplied every frame so the scene stays in landscape.
		Screen.orientation = ScreenOrientation.Landscape;

	}

}

/*
 * Runs the second mini game as a timed loop over shape1 to shape5. counter names the current
 * shape; MovingIn jumps the moving object in and arms that shape, and KnifeCollider calls
 * MovingBack on a hit. ShapeOut then sends the shape away and calls MovingIn again. After the
 * fifth shape, counter resets and MovingOut leads to the next button.
 */
using UnityEngine;
using DG.Tweening;

public class mini2 : MonoBehaviour {

	/// <summary>
	/// counter holds 1 to 5 while a shape is active and 0 before the first and after the last, and
	/// each change is copied to GameManager.Instance.Counter.
	/// </summary>
	public int counter;
		// Use this for initialization
		void Start () {
			counter = 0;
			GameManager.Instance.Counter = counter;
			GameObject.Find("knife").GetComponent<Animator> ().enabled = false;
			for(int i = 1; i < 6; i++) {
				GameObject.Find("shape"+i).GetComponent<BoxCollider> ().enabled = false;
			}
			Invoke ("MovingIn",0.5f);
		}

	public void MovingIn()
	{
		counter++;
		if (counter < 6){
			GameManager.Instance.Counter = counter;
			// The completion callback reads counter when the jump ends, so it enables the collider
			// of whichever shape counter names at that moment.
			GameObject.Find("moving").transform.DOJump(new Vector3(3.9f,-1.6f,0.0f),2f,1,0.75f,false).SetEase(Ease.Linear).SetDelay(0f).OnComplete(() => {
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,1.0f);

				GameObject.Find("shape"+counter).GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find("moving").AddComponent<mini2_Drag1>();
			});
		}
		else{
			counter = 0;
			GameManager.Instance.Counter = counter;
			Invoke ("MovingOut",0.15f);
		}
	}

	public void MovingBack()
	{
		GameObject.Find("tasksound1").GetComponent<AudioSource>().Play();
		GameObject.Find ("Hit5").GetComponent<ParticleSystem> ().Play ();
		if(counter == 1) {
			// The delay depends on the shape: 10 s for the first two, then 12.5 s, 14 s and 15 s.
			// With any other counter value, no ShapeOut is scheduled.
			Invoke("ShapeOut",10.0f);
		} 
		if(counter == 2) {
			Invoke("ShapeOut",10.0f);
		}
		if(counter == 3) {
			Invoke("ShapeOut",12.5f);
		}
		if(counter == 4) {
			Invoke("ShapeOut",14.0f);
		}
		if(counter == 5) {
			Invoke("ShapeOut",15.0f);
		}

	}
	public void ShapeOut()
	{
		GameObject.Find("shape"+counter).transform.DOMove(new Vector3(-8f,-0.32f,0.0f),1f,false).SetEase(Ease.Linear).OnComplete(() => {
			Invoke("MovingIn",1.2f);
		});
	}
	public void MovingOut(){
		GameObject.Find ("moving").transform.DOMove(new Vector3(8f,-1.6f,0f),1f,false).SetEase(Ease.OutElastic).SetDelay(0f).OnComplete(() => {
			Invoke ("Step20",0.25f);
		});
	}
	public void Step20()
		{
			Debug.Log(" Next Button Comes in the Mini2 .... Cutting the Waffers ");
			Invoke("next1",1.0f);
		}
		public void next1()
		{
		particles();
			iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x",4.05f,"y",-2.2f,"time",1.0f ,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			iTween.ScaleTo(GameObject.Find ("next"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce ,"loopType",iTween.LoopType.pingPong));
		}
	private void particles()
	{
		GameObject.Find("nicesound").GetComponent<AudioSource>().Play();
		GameObject.Find ("spiral10").GetComponent<ParticleSystem> ().Play ();
	}
		void play()
		{
			Application.LoadLevel (15);
		}
		

	
		// Update is called once per frame
		void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
	}

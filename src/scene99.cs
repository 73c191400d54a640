/*
 * Runs a timed packing sequence: three boxes slide in one after another, and for each box four
 * cakes jump onto the stage, get an s9_Drag1 component and are then moved into a slot in that box
 * before the box slides away. Control passes between methods only through Invoke timers and
 * DOTween OnComplete callbacks, so each step starts after the previous animation ends. The two
 * counters are the shared state: counter picks the box (1 to 3) and counter1 the cake within it (1
 * to 4), and both are mirrored into GameManager.Instance. After the third box leaves, Step20 and
 * next1 bring in the "next" object with sound and particles.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class scene99 : MonoBehaviour
{
	/// <summary>
	/// Index of the current box, 1 to 3 while a box is on stage and 0 before the first and after
	/// the last; it builds the "box" object name and selects the cake name prefix used in MoldIn2
	/// and MoveDown.
	/// </summary>
	public int counter;
	/// <summary>
	/// Index of the current cake in the box; MoldIn2 raises it before each cake, so it runs 1 to 4,
	/// and reaching 5 means the box is full.
	/// </summary>
	public int counter1;
	// Use this for initialization
	void Start()
	{
		// Both counters and their GameManager.Instance copies start from zero before the first box
		// arrives.
		counter = 0;
		counter1 = 0;
		GameManager.Instance.Counter1 = counter1;
		GameManager.Instance.Counter = counter;

		// Invoke finds methods by their string name on this component, so renaming MoldIn,
		// MoldIn2, MoldOut, Step20 or next1 without changing these strings silently stops the
		// sequence.
		Invoke ("MoldIn", 0.5f);
	}
	/// <summary>
	/// Advances to the next box. On the first call counter goes from 0 to 1 and "box1" slides to
	/// (2.33, -1.31) over one second; MoldIn2 is only scheduled when that tween completes, so cakes
	/// never appear before their box.
	/// </summary>
	public void MoldIn()   
	{
		counter++;
		if (counter < 4) 
		{
			GameObject.Find ("box" + counter).transform.DOMove (new Vector3 (2.33f, -1.31f, 0), 1f, false).SetEase (Ease.Linear).OnComplete (() => 
			                   {
				Invoke ("MoldIn2", 0.5f);
			});
		} 
		else 
		{
			// Here counter has reached 4, one past the last box, so it is reset and Step20 runs a
			// second later instead of another box.
			counter = 0;
			GameManager.Instance.Counter = counter;
			Invoke ("Step20", 1f);
		}
	}


	/// <summary>
	/// Brings in the next cake for the current box, or sends the box off once four cakes are done.
	/// It is first called from MoldIn and again each time MoveDown finishes placing a cake, which
	/// is what steps counter1 from 1 to 4.
	/// </summary>
	public void MoldIn2()   
	{
		counter1++;
		// Each box has its own cake name prefix: box 1 uses "cake"+counter1 ("cake1" to "cake4"),
		// box 2 uses "cake1"+counter1 (counter1 = 2 gives "cake12"), box 3 uses "cake2"+counter1.
		if (counter == 1) 
		{
			if (counter1 < 5) 
			{
				GameManager.Instance.Counter1 = counter1;
				// The cake makes two hops of power 1.5 to (-2.65, -1.85) in one second. The
				// OnComplete lambda reads the field counter1 when it fires, not when the tween
				// starts, so counter1 must not change until the cake lands or a different object
				// gets the component.
				GameObject.Find ("cake"+counter1).transform.DOJump (new Vector3 (-2.65f, -1.85f, 0), 1.5f, 2, 1f, false).SetEase (Ease.Linear).OnComplete (() => {
					// Alpha 1 makes the Arrow1 sprite fully visible once the cake has landed.
					GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
					GameObject.Find ("cake"+counter1).AddComponent <s9_Drag1> ();
				});
			} 
			else 
			{
				// counter1 reached 5, so four cakes are placed; it is reset before MoldOut so the
				// next box counts from 1 again.
				counter1 = 0;
				GameManager.Instance.Counter1 = counter1;
				Invoke ("MoldOut", 0.25f);
			}
		}

		if (counter == 2) 
		{
			if (counter1 < 5) 
			{
				GameManager.Instance.Counter1 = counter1;
				GameObject.Find ("cake1"+counter1).transform.DOJump (new Vector3 (-2.65f, -1.85f, 0), 1.5f, 2, 1f, false).SetEase (Ease.Linear).OnComplete (() => {
					GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
					GameObject.Find ("cake1"+counter1).AddComponent <s9_Drag1> ();
				});
			} 
			else 
			{
				counter1 = 0;
				GameManager.Instance.Counter1 = counter1;
				Invoke ("MoldOut", 0.25f);
			}
		}

		if (counter == 3) 
		{
			if (counter1 < 5) 
			{
				GameManager.Instance.Counter1 = counter1;
				GameObject.Find ("cake2"+counter1).transform.DOJump (new Vector3 (-2.65f, -1.85f, 0), 1.5f, 2, 1f, false).SetEase (Ease.Linear).OnComplete (() => {
					GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
					GameObject.Find ("cake2"+counter1).AddComponent <s9_Drag1> ();
				});
			} 
			else 
			{
				counter1 = 0;
				GameManager.Instance.Counter1 = counter1;
				Invoke ("MoldOut", 0.25f);
			}
		}
	}
	/// <summary>
	/// Moves the current cake into its slot in the current box, chosen by counter and counter1.
	/// Slots lie at y = -2.35 with x of 1.25 (1.23 for boxes 2 and 3), 2.039, 2.849 and 3.63; for
	/// example counter 3 with counter1 4 moves "cake24" to (3.63, -2.35). Each move waits 0.25 s
	/// and lasts 1.5 s; with counter outside 1 to 3 or counter1 outside 1 to 4, nothing happens.
	/// </summary>
	public void MoveDown()
	{
		if (counter == 1) 
		{
			if (counter1 == 1) 
			{
				GameObject.Find ("cake"+counter1).transform.DOMove (new Vector3 (1.25f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					// Parenting the cake to "box"+counter makes it travel with the box when
					// MoldOut slides it away; MoldIn2 then fetches the next cake.
					GameObject.Find ("cake"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 2) 
			{
				GameObject.Find ("cake"+counter1).transform.DOMove (new Vector3 (2.039f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 3) 
			{
				GameObject.Find ("cake"+counter1).transform.DOMove (new Vector3 (2.849f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 4) 
			{
				GameObject.Find ("cake"+counter1).transform.DOMove (new Vector3 (3.63f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
		}
		if (counter == 2) 
		{
			if (counter1 == 1) 
			{
				GameObject.Find ("cake1"+counter1).transform.DOMove (new Vector3 (1.23f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake1"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 2) 
			{
				GameObject.Find ("cake1"+counter1).transform.DOMove (new Vector3 (2.039f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake1"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 3) 
			{
				GameObject.Find ("cake1"+counter1).transform.DOMove (new Vector3 (2.849f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake1"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 4) 
			{
				GameObject.Find ("cake1"+counter1).transform.DOMove (new Vector3 (3.63f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake1"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
		}
		if (counter == 3) 
		{
			if (counter1 == 1) 
			{
				GameObject.Find ("cake2"+counter1).transform.DOMove (new Vector3 (1.23f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake2"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 2) 
			{
				GameObject.Find ("cake2"+counter1).transform.DOMove (new Vector3 (2.039f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake2"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 3) 
			{
				GameObject.Find ("cake2"+counter1).transform.DOMove (new Vector3 (2.849f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake2"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
			if (counter1 == 4) 
			{
				GameObject.Find ("cake2"+counter1).transform.DOMove (new Vector3 (3.63f, -2.35f, 0), 1.5f, false).SetEase (Ease.Linear).SetDelay (0.25f).OnComplete (() => {
					GameObject.Find ("niceworksound").GetComponent <AudioSource> ().Play ();
					GameObject.Find ("Hit2").GetComponent <ParticleSystem> ().Play ();
					GameObject.Find ("cake2"+counter1).transform.parent = GameObject.Find ("box"+counter).transform;
					Invoke ("MoldIn2", 0.25f);
				});
			}
		}

	}

	/// <summary>
	/// Slides the current box to x = 10 over two seconds. MoldIn is delayed 2.25 s so the box has
	/// left before counter is incremented; counter is not reset here because MoldIn needs it to
	/// pick the following box.
	/// </summary>
	public void MoldOut()
	{
		GameObject.Find ("box" + counter).transform.DOMove (new Vector3 (10, -1.31f, 0), 2f, false).SetEase (Ease.Linear);
		Invoke ("MoldIn", 2.25f);
	}
	/// <summary>
	/// Runs once after all three boxes; counter1 and its GameManager copy are cleared again and
	/// next1 follows a second later.
	/// </summary>
	public void Step20()
	{
		

		Debug.Log (" Next Button Comes in the scene 9 .... Packing in Boxes");
		counter1= 0;
		GameManager.Instance.Counter1 = counter1;
		Invoke ("next1",1.0f);
	}
	public void next1()
	{
		particles ();
		// The "next" object bounces to (4, -2.5) over one second, while a separate ping-pong scale
		// tween keeps pulsing it between its current size and 1.1.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4f,"y",-2.5f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}
	void particles()
	{
		GameObject.Find ("goodsound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("spiral10").GetComponent <ParticleSystem> ().Play ();
	}
	void play()
	{
		// Loads the scene at build index 16.
		Application.LoadLevel (16);
	}
	void Update()
	{
		// Forcing landscape-left every frame keeps the screen from rotating while this scene is
		// active.
		Screen.orientation = ScreenOrientation.LandscapeLeft; 
	}
}

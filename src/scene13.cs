/*
 * Runs eight rounds. In each, a box slides in and becomes draggable, then InTruck moves it onto
 * the truck and parents it there before the next box arrives. counter picks the numbered "boxa"
 * object. After the eighth box, counter resets to 0 and TruckOut drives the truck off with its
 * tyres spinning. iTween's oncomplete then calls Step20, which shows the next button. Because each
 * box is parented to the truck, all loaded boxes travel with it.
 */
using UnityEngine;
using DG.Tweening;

public class scene13 : MonoBehaviour
{
	public int counter;
	//--------------------------------------------------------------------------------------------

	private void Start()
	{
		// Scene Loading and Asssigning Values//
		counter = 0;
		GameManager.Instance.Counter = counter;
		Invoke("BoxIn", 0.5f);
	}

	//--------------------------------------------------------------------------------------------

	public void BoxIn()
	{
		// Incremented before the test, so boxa1 to boxa8 are handled and the ninth call ends the
		// loop.
		counter++;
		if (counter < 9)
		{
			GameObject.Find("boxa" + counter).transform
				.DOMove(new Vector3(-2.8f, -2.124f, 0f), 1f).SetEase(Ease.Linear)
				.OnComplete(() =>
				{
					GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
					GameObject.Find("boxa" + counter).AddComponent<s13_Drag1>();
				});
		}
		else
		{
			counter = 0;
			GameManager.Instance.Counter = counter;
			Invoke("TruckOut", 0.25f);
		}
	}

	#region Put box in the truck
	public void InTruck()
	{
		GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("boxa" + counter).transform
					  .DOMove(new Vector3(1.5f, -0.67f, 0f), 0.75f).SetEase(Ease.Linear)
					  .OnComplete(() =>
					  {
						  // Reparenting after the move keeps the box at the world position where
						  // it landed, and makes it ride along when TruckOut moves the truck.
						  GameObject.Find("boxa" + counter).transform.parent = GameObject.Find("truck").transform;
						  Invoke("BoxIn", 0.25f);
					  });
	}
	#endregion

	//--------------------------------------------------------------------------------------------

	public void TruckOut()
	{
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();

		// oncompletetarget points iTween at this component, so Step20 here runs once the truck
		// reaches x 10.75 after 2.5 seconds.
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 10.75f, "y", -0.9f, "time", 2.5f, "easeType", iTween.EaseType.linear,
									   "oncomplete", "Step20", "oncompletetarget", gameObject));

		// rotating tyres //
		iTween.RotateTo(GameObject.Find("tyre1"),
						iTween.Hash("z", -1080f,                               // Rotation in Z axis.
									"loopType", iTween.LoopType.loop,          // loop
									"speed", 360f,                             // Speed of rotating
									"easeType", iTween.EaseType.linear));      // Easing Type
		iTween.RotateTo(GameObject.Find("tyre2"),
						iTween.Hash("z", -1080f,                               // Rotation in Z axis.
									"loopType", iTween.LoopType.loop,          // loop
									"speed", 360f,                             // Speed of rotating
									"easeType", iTween.EaseType.linear));      // Easing Type
	}

	//----------------------------------------------------------
	public void Step20()
	{
		// Stops the truck sound started in TruckOut once the drive has finished.
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		Debug.Log(" Next Button Coms in the Scene 13 ... loading in the truck ");
		Invoke("next1", 1.0f);
	}

	public void next1()
	{
		particles();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.0f, "y", -2f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));

		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	private void particles()
	{
		GameObject.Find("nicesound").GetComponent<AudioSource>().Play();
		GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
	}

	private void play()
	{
		Application.LoadLevel(18);
	}

	//----------------------------------------------------------

	void Update()
	{
		// Forces landscape orientation on every frame.
		Screen.orientation = ScreenOrientation.Landscape;
	}
}

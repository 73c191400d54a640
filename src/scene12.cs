/*
 * Runs eight rounds. In each, a box slides in, and the machine slides into place and gains a drag
 * component. After MachineMove, the machine travels, returns, and the box leaves before the next
 * round. counter picks the numbered "boxa" and "tap" objects and is copied into
 * GameManager.Instance.Counter. While isOk is set, Update widens the clip rectangle of the current
 * "tap" sprite so it gradually shows, and clears isOk once the width passes 1. After the eighth
 * box the machine leaves and the next button is shown.
 */
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Level 4 - Factory (Scene 12)
/// </summary>
public class scene12 : MonoBehaviour
{
	public int counter;
	public bool isOk;

	//--------------------------------------------------------------------------------------------

	private void Start()
	{
		// Scene Loading and Asssigning Values//
		counter = 0;
		GameManager.Instance.Counter = counter;
		isOk = false;
		Invoke("BoxIn", 0.5f);
	}

	//--------------------------------------------------------------------------------------------

	public void BoxIn()
	{
		// Incremented before the test, so calls 1 to 8 handle boxa1 to boxa8 and the ninth call
		// resets counter to 0.
		counter++;
		GameManager.Instance.Counter = counter;
		if (counter < 9)
		{
			GameObject.Find("boxa" + counter).transform
				.DOMove(new Vector3(-2.109f, -1.756f, 0f), 1f)
				.SetEase(Ease.InElastic)
				.OnComplete(() =>
				{
					GameObject.Find("machine").transform
						.DOMove(new Vector3(2.82f, -2.03f, 1f), 0.5f)
						.SetEase(Ease.OutBounce)
						.OnComplete(() =>
						{
							GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
							GameObject.Find("machine").AddComponent<s12_Drag1>();
						});
				});
		}
		else
		{
			counter = 0;
			GameManager.Instance.Counter = counter;
			Invoke("MachineOut", 1f);
		}
	}

	#region Adjust Wheels
	public void MachineMove()
	{
		// Starts the fill in Update for the tap numbered by counter; the fill stops by itself once
		// the clip width exceeds 1.
		isOk = true;

		GameObject.Find("machine").transform
			.DOMove(new Vector3(-0.15f, -0.2014f, 0f), 2.0f)
			.SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				GameObject.Find("machine").transform
					.DOMove(new Vector3(2.82f, -2.03f, 1f), 0.25f)
					.SetEase(Ease.OutBounce)
					.OnComplete(() =>
					{
						GameObject.Find("boxa" + counter).transform
							.DOMove(new Vector3(-12.109f, -1.756f, 0f), 1f).SetEase(Ease.InElastic).SetDelay(1.5f)
							.OnComplete(() =>
							{
								GameObject.Find("niceworksound").GetComponent<AudioSource>().Play();
								GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();
								Invoke("BoxIn", 0.2f);
							});
					});
			});
	}
	#endregion

	//--------------------------------------------------------------------------------------------

	public void MachineOut()
	{
		GameObject.Find("machine").transform
			.DOMove(new Vector3(10.82f, -2.03f, 1f), 0.25f).SetEase(Ease.OutBounce)
			.OnComplete(() =>
			{
				Invoke("Step20", 1f);
			});
	}

	//----------------------------------------------------------

	public void Step20()
	{
		Debug.Log(" Next Button Comes in The Scene 12 ... Tap wala ");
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
		GameObject.Find("wellsound").GetComponent<AudioSource>().Play();
		GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
	}

	private void play()
	{
		// Sets Level4Lock to 1 only if it is still 0, then loads build index 2.
		if (PlayerPrefs.GetInt("Level4Lock") == 0)
		{
			PlayerPrefs.SetInt("Level4Lock", 1);
		}
		Application.LoadLevel(2);
	}

	//----------------------------------------------------------

	void Update()
	{
		Screen.orientation = ScreenOrientation.Landscape;
		// At 0.5 per second, a width starting at 0 passes 1 after about 2 seconds. The else branch
		// also runs when isOk is already false, where it changes nothing.
		if (GameObject.Find("tap" + counter).GetComponent<tk2dClippedSprite>().ClipRect.width <= 1f && isOk)
		{
			GameObject.Find("tap" + counter).GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameObject.Find("tap" + counter).GetComponent<tk2dClippedSprite>().ClipRect.width + 0.5f * Time.deltaTime, 1);
		}
		else
		{
			isOk = false;
		}
	}
}

/*
 * Runs a checkout sequence in three phases that share the counter field. First, fourteen items
 * ride the belt one at a time. The player taps the scanner, which flashes two lights and then
 * enables one price button chosen by the item number. Tapping that button adds its value to total,
 * tapping plus shows the running total, and the item becomes draggable and later jumps into the
 * bag. Next, the slip moves out, the card machine and wallet appear, and three notes are tapped
 * one by one. Finally the machine and wallet hide again and the next button appears.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

/// <summary>
/// The Store (Scene 2)
/// </summary>
public class scene2 : MonoBehaviour
{
	/// <summary>
	/// Current item (1 to 14) in the scanning phase; it is then reset and reused as the note index
	/// (1 to 3).
	/// </summary>
	public int counter;
	/// <summary>
	/// Shows the value of the last price button tapped, and the running total after plus is tapped.
	/// </summary>
	public tk2dTextMesh sum;
	public int total;
	public GameObject machine2;
	public GameObject wallet;

	//-------------------------------------------------------------------------------------------

	void Awake()
	{
		// Hidden until SlipOut activates them at the start of the note phase.
		machine2.SetActive(false);
		wallet.SetActive(false);
	}

	private void Start()
	{
		// Scene Loading and Asssigning Values//
		GameObject.Find("layer").GetComponent<Animator>().enabled = true;
		// The scanner stays disabled until an item has arrived on the belt.
		GameObject.Find("scanner").GetComponent<tk2dButton>().enabled = false;
		counter = 0;
		total = 0;
		sum.text = total.ToString();
		Invoke("ItemIn", 0.5f);
	}

	//--------------------------------------------------------------------------------------------

	#region Scan the Products
	public void ItemIn()
	{
		// Incremented first, so calls 1 to 14 bring in item1 to item14 and the fifteenth call
		// switches to the slip.
		counter++;
		if (counter < 15)
		{
			GameManager.Instance.Counter = counter;
			GameObject.Find("layer").GetComponent<Animator>().Play("BeltNew");
			GameObject.Find("item" + counter).transform
				.DOMove(new Vector3(-3.04f, -1.909f, 0f), 1f).SetEase(Ease.Linear)
				.OnComplete(() =>
				{
					GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
					GameObject.Find("scanner").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("layer").GetComponent<Animator>().Play("BeltIdle1");
				});
		}
		else
		{
			counter = 0;
			GameObject.Find("layer").GetComponent<Animator>().Play("BeltIdle1");
			Invoke("SlipOut", 0.5f);
		}
	}

	public void ScannerButton()
	{
		GameObject.Find("Hit3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("scanner").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("light1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		Invoke("Light2", 0.5f);
	}

	public void Light2()
	{
		GameObject.Find("light1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("light2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		Invoke("Check", 0.5f);
	}

	public void Check()
	{
		GameObject.Find("light2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

		// Maps the item number to the price button enabled for it: items 1-2 use "6", 3-4 "7", 5-9
		// "8", 10 and 14 "5", and 11-13 "4". If each item is priced by its button's name, the full
		// run totals 2×6 + 2×7 + 5×8 + 2×5 + 3×4 = 88.
		if (counter == 1 || counter == 2)
		{
			GameObject.Find("6").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("6").AddComponent<ButtonEffect>();
		}
		if (counter == 3 || counter == 4)
		{
			GameObject.Find("7").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("7").AddComponent<ButtonEffect>();
		}
		if (counter == 5 || counter == 6 || counter == 7 || counter == 8 || counter == 9)
		{
			GameObject.Find("8").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("8").AddComponent<ButtonEffect>();
		}
		if (counter == 10 || counter == 14)
		{
			GameObject.Find("5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("5").AddComponent<ButtonEffect>();
		}
		if (counter == 11 || counter == 12 || counter == 13)
		{
			GameObject.Find("4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("4").AddComponent<ButtonEffect>();
		}
	}

	/// <summary>
	/// Finds the tapped button by num.ToString(), so num must equal the button object's name. It
	/// then removes that button's effect and iTween and resets its rotation before offering plus.
	/// Example: with total 6, Button(7) makes total 13 while sum shows 7.
	/// </summary>
	public void Button(int num)
	{
		sum.text = num.ToString();
		total = total + num;
		GameObject.Find(num.ToString()).GetComponent<tk2dButton>().enabled = false;
		Destroy(GameObject.Find(num.ToString()).GetComponent<ButtonEffect>());
		Destroy(GameObject.Find(num.ToString()).GetComponent<iTween>());
		GameObject.Find(num.ToString()).transform.rotation = Quaternion.Euler(0, 0, 0);
		GameObject.Find("plus").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("plus").AddComponent<ButtonEffect>();
	}

	public void PlusButton()
	{
		GameObject.Find("Hit5").GetComponent<ParticleSystem>().Play();
		sum.text = total.ToString();
		GameObject.Find("plus").GetComponent<tk2dButton>().enabled = false;
		Destroy(GameObject.Find("plus").GetComponent<ButtonEffect>());
		Destroy(GameObject.Find("plus").GetComponent<iTween>());
		GameObject.Find("plus").transform.rotation = Quaternion.Euler(0, 0, 0);
		// The item becomes draggable only after plus has been pressed.
		addDrag1();
	}

	public void addDrag1()
	{
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("item" + counter).AddComponent<s2_Drag1>();
	}
	#endregion

	//--------------------------------------------------------------------------------------------

	public void JumpMove()
	{
		GameObject.Find("item" + counter).transform
			.DOJump(new Vector3(0.7796f, 0.5266f, 1f), 2f, 1, 0.7f).SetEase(Ease.Linear).SetDelay(0.3f)
			.OnComplete(() =>
			{
				// Parenting each item to the bag after it lands keeps the item with the bag.
				GameObject.Find("item" + counter).transform.parent = GameObject.Find("bag").transform;
				GameObject.Find("fixsound").GetComponent<AudioSource>().Play();
				GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
				Invoke("ItemIn", 0.15f);
			});
	}

	#region Slip out and in
	public void SlipOut()
	{
		GameObject.Find("slip").transform
			.DOMove(new Vector3(1.7519f, -0.1998f, 1f), 0.75f).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				machine2.SetActive(true);
				wallet.SetActive(true);
				// Detaches note1 to note3 from their parent before NoteIn moves them.
				for (int i = 1; i < 4; i++)
				{
					GameObject.Find("note" + i).transform.parent = null;
				}
				Invoke("NoteIn", 0.3f);
			});
	}
	#endregion

	//--------------------------------------------------------------------------------------------

	#region Collect Notes
	public void NoteIn()
	{
		// counter was reset to 0 after the last item, so this walks note1 to note3; the fourth
		// call hides the machine and wallet through Machine2Gum.
		counter++;
		if (counter < 4)
		{
			GameObject.Find("note" + counter).transform
				.DOJump(new Vector3(-1.909f, -1.875f, 1f), 2f, 1, 0.35f).SetEase(Ease.Linear)
				.OnComplete(() =>
				{
					GameObject.Find("note" + counter).GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("note" + counter).GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
				});
		}
		else
		{
			counter = 0;
			Invoke("Machine2Gum", 0.25f);
		}
	}

	public void NoteButton()
	{
		GameObject.Find("note" + counter).GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("note" + counter).GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("note" + counter).transform
			.DOJump(new Vector3(0.254f, -0.602f, 1f), 2f, 1, 0.5f).SetEase(Ease.Linear)
			.OnComplete(() =>
			{
				// The note is hidden rather than destroyed. NoteIn is invoked only after the note
				// lands, so the next note cannot start early.
				GameObject.Find("note" + counter).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				Invoke("NoteIn", 0.2f);
			});
	}
	#endregion

	//--------------------------------------------------------------------------------------------

	public void Machine2Gum()
	{
		machine2.SetActive(false);
		wallet.SetActive(false);
		Invoke("next1", 1.0f);
	}

	//------------------------------------------------------------

	public void next1()
	{
		particles();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.0f, "y", -0.35f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));

		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	private void particles()
	{
		GameObject.Find("wellsound").GetComponent<AudioSource>().Play();
		GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
	}

	private void play()
	{
		// Sets Level2Lock to 1 only if it is still 0, then loads build index 2.
		if (PlayerPrefs.GetInt("Level2Lock") == 0)
		{
			PlayerPrefs.SetInt("Level2Lock", 1);
		}
		Application.LoadLevel(2);
	}

	//----------------------------------------------------------
	void Update()
	{
		Screen.orientation = ScreenOrientation.Landscape;
	}
}

/*
 * Sets up the level selection screen: on start it calls TsAdsManager's interstitial initialization
 * and locks or unlocks the buttons for levels 2 to 4 from saved PlayerPrefs flags. After 0.3 s the
 * "text" object scales in with a bounce. Button stores the chosen number in
 * GameManager.Instance.Selectionnumber and loads scene 1.
 */
using UnityEngine;
using DG.Tweening;

public class selection : MonoBehaviour 
{
	// Use this for initialization

	void Start () 
	{
		TsAdsManager.InitializeAdmobInterstitial ();
		// PlayerPrefs.GetInt returns 0 for a missing key, so until Level2Lock is saved as 1,
		// button 2 has its tk2dButton and collider disabled and lock1 is drawn opaque. A value
		// other than 0 or 1 matches neither branch and leaves the scene's own setup unchanged.
		if(PlayerPrefs.GetInt("Level2Lock")==0)
		{
			GameObject.Find ("Button2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Button2").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("lock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}

		if(PlayerPrefs.GetInt("Level3Lock")==0)
		{
			GameObject.Find ("Button3").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Button3").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("lock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}

		if(PlayerPrefs.GetInt("Level4Lock")==0)
		{
			GameObject.Find ("Button4").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Button4").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("lock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}
		// A flag of 1 enables both the button script and its collider and makes the lock sprite
		// fully transparent.
		if(PlayerPrefs.GetInt("Level2Lock")==1)
		{
			GameObject.Find ("Button2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Button2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("lock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}

		if(PlayerPrefs.GetInt("Level3Lock")==1)
		{
			GameObject.Find ("Button3").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Button3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("lock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}

		if(PlayerPrefs.GetInt("Level4Lock")==1)
		{
			GameObject.Find ("Button4").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Button4").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("lock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		Invoke("PopUp",0.3f);
	}
	public void PopUp()
	{
		// Scales "text" to full size in 0.75 s with a bouncing ease, then schedules ButtonsTrue
		// 0.35 s after the scale finishes.
		GameObject.Find ("text").transform.DOScale (new Vector3 (1f, 1f, 1f), 0.75f).SetEase(Ease.OutBounce).OnComplete (() => {
			Invoke("ButtonsTrue",0.35f);
		});	
	}
	public void ButtonsTrue()
	{
	}
	public void Button(int num)
	{
		// The choice is saved in GameManager.Instance before the scene at build index 1 is loaded.
		GameManager.Instance.Selectionnumber = num;
		Application.LoadLevel (1);
	}
	void Update()
	{
		// Landscape-left is reapplied every frame for as long as this screen is open.
		Screen.orientation = ScreenOrientation.LandscapeLeft; 
	}

}

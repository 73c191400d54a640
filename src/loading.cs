/*
 * Fills a loading bar and then loads the scene chosen by GameManager.Instance.Selectionnumber. One
 * second after Start, Update widens the bar's clip rectangle each frame, and once its width passes
 * 1 it shows an interstitial ad and changes scene.
 */
using UnityEngine;

public class loading : MonoBehaviour {

	bool isOk;
	
	void Start () {
		isOk = false;
		Invoke("MaskMove",1f);
	}

	public void MaskMove()
	{
		isOk = true;
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		if(isOk)
		{
			if(GameObject.Find("bar").GetComponent<tk2dClippedSprite>().ClipRect.width <= 1)
			{
				// From width 0, growing at 0.3 per second, the width passes 1 after about 3.3
				// seconds.
				GameObject.Find("bar").GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameObject.Find("bar").GetComponent<tk2dClippedSprite>().ClipRect.width + 0.3f*Time.deltaTime, 1);
			}
			else
			{
				// Clearing the flag first makes the ad and the load run only once.
				isOk = false;
				TsAdsManager.ShowAdmobInterstitial();
				if(GameManager.Instance.Selectionnumber == 1)
				{
					Application.LoadLevel(3);
				}
				if(GameManager.Instance.Selectionnumber == 2)
				{
					Application.LoadLevel(5);	
				}
				if(GameManager.Instance.Selectionnumber == 3)
				{
					Application.LoadLevel(12);
				}
				if(GameManager.Instance.Selectionnumber == 4)
				{
					Application.LoadLevel(17);
				}
			}
		}
	}
}

/*
 * Animates the main-menu intro and handles its buttons and exit dialog. Start disables play and
 * rate, then TextIn chains DOTween moves for text, man1, man2, play, cup1 and rate, each starting
 * in the previous one's OnComplete. Each button gets looping iTween pulse and spin effects when it
 * lands. ButtonTrue unlocks both buttons, and a second later exit1 lets Escape slide the pop panel
 * in.
 */
using UnityEngine;
using DG.Tweening;

public class mainmenu : MonoBehaviour {

	// Use this for initialization
	void Start () {	
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;

		Invoke("TextIn",0.5f);
	}
	
	public void TextIn()
	{
		// The chain totals 0.5 + 2 + 2 + 0.65 + 2 + 1 = 8.15 seconds. With the 0.3 second Invoke
		// and Start's 0.5 second delay, the buttons unlock about 8.95 seconds after Start.
		GameObject.Find("text").transform.DOMove(new Vector3 (-1.62f, 0.919f, 0.0f), 0.5f, false)
		.SetEase(Ease.Linear).OnComplete(()=>{
			GameObject.Find("man1").transform.DOMove(new Vector3 (1.66f, 0.136f, 0.0f), 2f, false)
			.SetEase(Ease.Linear).OnComplete(()=>{
				GameObject.Find("man2").transform.DOMove(new Vector3 (3.61f, 0.28f, 0.0f), 2f, false)
				.SetEase(Ease.Linear).OnComplete(()=>{
					GameObject.Find("play").transform.DOMove(new Vector3 (3.726f, -1.8f, 0.0f), 0.65f, false)
					.SetEase(Ease.Linear).OnComplete(()=>{
						// play starts pulsing and spinning as soon as it lands, while cup1 is
						// still moving.
						iTween.ScaleTo(GameObject.Find("play"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.spring,"loopType", iTween.LoopType.pingPong,"oncomplete","", "oncompletetarget", gameObject));
						iTween.RotateTo(GameObject.Find("play"), iTween.Hash("z", -1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
						GameObject.Find("cup1").transform.DOMove(new Vector3 (2.15f, -1.3f, 0), 2f, false)
							.SetEase(Ease.Linear).OnComplete(()=>{
								GameObject.Find("rate").transform.DOMove(new Vector3 (-4f, -0.65f, 0), 1f, false)
								.SetEase(Ease.Linear).OnComplete(()=>{
								iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.spring,"loopType", iTween.LoopType.pingPong,"oncomplete","", "oncompletetarget", gameObject));
								iTween.RotateTo(GameObject.Find("rate"), iTween.Hash("z", -1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
								Debug.Log (" Play and Rate Button True " );

								Invoke("ButtonTrue",0.3f);
							});
						});
					});
				});
			});

		});
		

	}
	public void ButtonTrue()
	{
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
		// Escape only opens the pop panel when exit is true, and this class sets it true only
		// here, one second after the buttons unlock.
		Invoke("exit1",1f);
	}
	public void exit1()
	{
		GameManager.Instance.exit = true;
	}
	
	public void play()
	{
		// exit is reset before loading scene 2 so a true value does not stay in
		// GameManager.Instance.
		GameManager.Instance.exit = false;
		Application.LoadLevel(2);
	}
	
	public void rate()
	{
		TsAdsManager.RateUs();
	}
	
	public void no()
	{
		GameObject.Find("pop").transform.DOMove(new Vector3 (10.6f, 0.0f, 0.0f), 1f, false)
						.SetEase(Ease.Linear).OnComplete(()=>{
			// The buttons come back only after the panel has left the screen, undoing the
			// disabling Update does when it opens.
			GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
		});
	}
	
	public void yes()
	{
		Application.Quit();
	}
	// Update is called once per frame
	void Update () {	
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if(Input.GetKeyUp (KeyCode.Escape)&& GameManager.Instance.exit)
		{
			// Escape does not clear exit, so pressing it again while the panel is open restarts
			// the move and keeps the buttons disabled.
			GameObject.Find("pop").transform.DOMove(new Vector3 (0.0f, 0.0f, 0.0f), 1f, false).SetEase(Ease.Linear);
			GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
		}	
	}
}

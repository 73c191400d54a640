/*
 * Runs the end-of-game sequence. Half a second after Start, cake1 gets a final_Drag1 component.
 * ScaleDown1 shrinks cake1 and then readies cake2 the same way. ScaleDown2 shrinks cake2, and 1.5
 * seconds later next11 shows an ad, plays celebration effects and flies in the three buttons. The
 * home and replay handlers wipe all PlayerPrefs before loading scene 0 or 2.
 */
using UnityEngine;
using DG.Tweening;

public class final : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Buttons stay disabled until ButtonsTrue runs at the end of the button fly-in chain, so none
		// can be pressed mid-animation.
		GameObject.Find("replay").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("home").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("rateUs").GetComponent<tk2dButton>().enabled = false;

		// Invoke and the iTween oncomplete values find methods by string name, so renaming
		// CakeDrag1, next11, move2, move3 or ButtonsTrue silently breaks the sequence.
		Invoke("CakeDrag1",0.5f);
	}
	
	public void CakeDrag1()
	{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		// final_Drag1 is added at runtime rather than placed in the scene, so cake1 only becomes
		// draggable once this runs.
		GameObject.Find("cake1").AddComponent<final_Drag1>();
	}
	
	public void ScaleDown1()
	{
		GameObject.Find("awesomesound").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
		// cake2 is readied only in OnComplete, after cake1 has shrunk fully to zero over one
		// second, so the two cakes are never draggable at the same time.
		GameObject.Find("cake1").transform.DOScale(new Vector3(0, 0, 0),1).SetEase(Ease.Linear).OnComplete(()=>{
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("cake2").AddComponent<final_Drag1>();
			});
	}
	
	public void ScaleDown2()
	{
		GameObject.Find("coolsound").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
	
		// There is no OnComplete here; the 1.5 second Invoke covers the 1 second shrink plus a 0.5
		// second pause.
		GameObject.Find("cake2").transform.DOScale(new Vector3(0, 0, 0),1).SetEase(Ease.Linear);
		Invoke("next11",1.5f);
	}
	
	public void next11()
	{
		TsAdsManager.ShowChartboost();
		particles();
		// Each landing starts the next: replay, then home, then rateUs, then ButtonsTrue.
		iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", 1.67f, "y", 1.3f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete","move2", "oncompletetarget", gameObject));
		// With pingPong, the scale swings between the current size and 1.1 every 0.5 seconds with
		// no end. The looped RotateTo repeats a 1080 degree (three-turn) spin every 4 seconds, and
		// both keep running after the button lands.
		iTween.ScaleTo(GameObject.Find("replay"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear,"loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("replay"), iTween.Hash("z", -1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}
	
	public void move2()
	{
		iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", 0.039f, "y", 1.3f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete","move3", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear,"loopType", iTween.LoopType.pingPong));
		// home spins to +1080, opposite to replay and rateUs.
		iTween.RotateTo(GameObject.Find("home"), iTween.Hash("z", 1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}
	public void move3()
	{
		iTween.MoveTo(GameObject.Find("rateUs"), iTween.Hash("x", -1.53f, "y", 1.3f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete","ButtonsTrue", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("rateUs"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear,"loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("rateUs"), iTween.Hash("z", -1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}
	public void ButtonsTrue()
	{
		GameObject.Find("replay").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rateUs").GetComponent<tk2dButton>().enabled = true;
		

	}
	private void particles()
	{
		GameObject.Find("yeee").GetComponent<AudioSource>().Play();
		GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
	}
	public void home()
	{
		// DeleteAll clears every saved preference, not only this level's, before returning to
		// scene 0.
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(0);
	
	}

	
	public void rateUs()
	{
		TsAdsManager.RateUs();
	}

	public void replay()
	{
		PlayerPrefs.DeleteAll();
		// This does the same full PlayerPrefs wipe as home but loads build index 2.
		Application.LoadLevel(2);
	}
	// Update is called once per frame
	void Update () {	
		// Orientation is reassigned every frame rather than set once.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}

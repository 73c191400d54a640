/*
 * Runs the unloading version of the same conveyor sequence: three molds arrive in turn, and each
 * releases four pieces that are detached and made draggable one at a time. counter and counter1
 * hold the current mold and piece, and each change is copied to GameManager.Instance so other code
 * can read them. Child throws the current piece off the belt and then offers the next one. After
 * the third mold, the scene ends with sound, particles and the next button.
 */
using UnityEngine;
using DG.Tweening;

public class scene22 : MonoBehaviour {

    public int counter;
    public int counter1;

    void Start () {
        counter = 0;
        counter1 = 0;
        // Writing zeros at the start overwrites whatever GameManager held before this scene began.
        GameManager.Instance.Counter1 = counter1;
        GameManager.Instance.Counter = counter;
        Invoke ("MoldIn", 0.5f);
    }

    public void MoldIn(){
        counter++;
        if (counter < 4) {
            GameObject.Find ("layerAn").GetComponent<Animator> ().Play ("Belt5");
            GameObject.Find ("mold" + counter).transform.DOMove (new Vector3 (-1.75f, -1.68f), 1f).SetEase (Ease.Linear).OnComplete (()=> {
                Invoke("MoldIn2", .5f);
            });
        }
        else
        {
            counter = 0;
            GameManager.Instance.Counter = counter;
            Invoke("Step20", 1f);
		}
    }
	public void MoldIn2(){
		GameObject.Find ("layerAn").GetComponent<Animator> ().Play ("BeltIdle5");
		counter1++;
		if (counter1 < 5) {
			// The value is published before the piece is set up, so code that reads Counter1 sees
			// the piece now being offered.
			GameManager.Instance.Counter1 = counter1;
			if (counter == 1) {
				// Detaching the piece from the mold leaves it in place when the mold moves out.
				// Arrow uses counter1 alone, so Arrow1 to Arrow4 light up in turn for every mold.
				GameObject.Find ("back1" + counter1).transform.parent = null;
				GameObject.Find ("Arrow" + counter1).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find ("back1" + counter1).AddComponent<s22_Drag1>();
			}
			if (counter == 2) {
				GameObject.Find ("back2" + counter1).transform.parent = null;
				GameObject.Find ("Arrow" + counter1).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find ("back2" + counter1).AddComponent<s22_Drag1>();
			}	
			if (counter == 3) {
				GameObject.Find ("back3" + counter1).transform.parent = null;
				GameObject.Find ("Arrow" + counter1).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find ("back3" + counter1).AddComponent<s22_Drag1>();
			}	

		}
		else
		{
			// After piece 4 the count returns to 0 and is published before the mold leaves.
			counter1 = 0;
			GameManager.Instance.Counter1 = counter1;
			Invoke("MoldOut", .25f);
	
		}
	}

	public void Child(){
		if (counter == 1) {
			// The jump starts after 0.15s and lasts 1s, so it ends at 1.15s, before MoldIn2 runs
			// at 1.25s.
			GameObject.Find ("back1" + counter1).transform.DOJump (new Vector3 (8, -1.95f), 1.5f, 3, 1f).SetEase (Ease.Linear).SetDelay (.15f);
		}
		if (counter == 2) {
			GameObject.Find ("back2" + counter1).transform.DOJump  (new Vector3 (8, -1.95f), 1.5f, 3, 1f).SetEase (Ease.Linear).SetDelay (.15f);
		}
		if (counter == 3) {
			GameObject.Find ("back3" + counter1).transform.DOJump  (new Vector3 (8, -1.95f), 1.5f, 3, 1f).SetEase (Ease.Linear).SetDelay (.15f);
		}
		Invoke ("MoldIn2", 1.25f);
	}
	public void MoldOut(){
			GameObject.Find ("layerAn").GetComponent<Animator> ().Play ("Belt5");
		GameObject.Find ("mold" + counter).transform.DOMove(new Vector3(10f,-1.68f,0f),2f).SetEase(Ease.Linear);
		// MoldIn waits 2.25s, just past the 2s move, so each mold has left before the next one
		// starts.
		Invoke("MoldIn",2.25f);
    }
	   

    public void Step20()
    {
		GameObject.Find ("layerAn").GetComponent<Animator> ().Play ("BeltIdle5");
        Debug.Log(" Next Button Comes in the scene 22 ... Take Out Cups from  Molds ");
        Invoke("next1", 1);
    }

    public void next1()
    {
        particles();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4f, "y", -2.5f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
    }

    void particles()
    {
        GameObject.Find("goodsound").GetComponent<AudioSource>().Play();
        GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
    }

    void play()
    {
        Application.LoadLevel(11);
    }

    void Update()
    {
        // Orientation is set again on every frame, so any other orientation is overwritten.
        Screen.orientation = ScreenOrientation.LandscapeLeft;

    }

}

/*
 * Runs a timed conveyor sequence in which three molds arrive in turn and each gets four pieces
 * that jump in and become draggable. The methods pass control to each other through Invoke and
 * tween callbacks, and they share counter as the current mold and counter1 as the current piece.
 * Each piece waits for Child before the next one is offered. After the third mold, a sound,
 * particles and the next button end the scene.
 */
using UnityEngine;
using DG.Tweening;


public class scene21 : MonoBehaviour {

    public int counter;
    public int counter1;

    void Start () {
        counter = 0;
        counter1 = 0;
        // Invoke finds methods by their name string, so renaming MoldIn, MoldIn2, MoldOut, Step20
        // or next1 breaks the chain without a compile error.
        Invoke ("MoldIn", 0.5f);
    }

    public void MoldIn(){
        counter++;
        if (counter < 4) {
            GameObject.Find ("layer").GetComponent<Animator> ().Play ("Belt5");
            GameObject.Find ("mold" + counter).transform.DOMove (new Vector3 (1.85f, -1.68f), 1f).SetEase (Ease.Linear).OnComplete (()=> {
                Invoke("MoldIn2", .5f);
            });
        }
        else
        {
            // This branch is reached when counter hits 4, after molds 1 to 3, and the reset is
            // copied to GameManager.Instance.Counter.
            counter = 0;
            GameManager.Instance.Counter = counter;
            Invoke("Step20", 1f);
		}
    }
	public void MoldIn2(){
		GameObject.Find ("layer").GetComponent<Animator> ().Play ("BeltIdle5");
		counter1++;
		if (counter1 < 5) {
			if (counter == 1) {
				// Names join the mold and piece numbers, so counter 2 and counter1 3 give back23;
				// the callback reads counter1 again when the jump ends.
				GameObject.Find ("back1" + counter1).transform.DOJump (new Vector3 (-2f, -1.95f), 1.5f, 2, 1f).SetEase (Ease.Linear).OnComplete (()=> {
					GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
					GameObject.Find ("back1" + counter1).AddComponent<s21_Drag1>();
				});
			}	
			if (counter == 2) {
				GameObject.Find ("back2" + counter1).transform.DOJump (new Vector3 (-2f, -1.95f), 1.5f, 2, 1f).SetEase (Ease.Linear).OnComplete (()=> {
					GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
					GameObject.Find ("back2" + counter1).AddComponent<s21_Drag1>();
				});
			}	
			if (counter == 3) {
				GameObject.Find ("back3" + counter1).transform.DOJump (new Vector3 (-2f, -1.95f), 1.5f, 2, 1f).SetEase (Ease.Linear).OnComplete (()=> {
					GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
					GameObject.Find ("back3" + counter1).AddComponent<s21_Drag1>();
				});
			}	
		}
		else
		{
			// There is no piece 5, so the count restarts for the next mold and this mold is sent
			// away.
			counter1 = 0;
			Invoke("MoldOut", .25f);
	
		}
	}
	public void Child(){
		if (counter == 1) {
			// Parenting the piece to the mold makes it ride along when MoldOut moves the mold off.
			GameObject.Find ("back1" + counter1).transform.parent = GameObject.Find ("mold" + counter).transform;
		}
		if (counter == 2) {
			GameObject.Find ("back2" + counter1).transform.parent = GameObject.Find ("mold" + counter).transform;
		}
		if (counter == 3) {
			GameObject.Find ("back3" + counter1).transform.parent = GameObject.Find ("mold" + counter).transform;
		}
		Invoke ("MoldIn2", .25f);
	}
	public void MoldOut(){
		GameObject.Find ("layer").GetComponent<Animator> ().Play ("Belt5");
		GameObject.Find ("mold" + counter).transform.DOMove(new Vector3(8f,-1.68f,0f),1f).SetEase(Ease.Linear);
		// The next MoldIn starts 0.25s in, while this mold's 1s move is still running.
		Invoke("MoldIn",.25f);
    }
	   

    public void Step20()
    {
		GameObject.Find ("layer").GetComponent<Animator> ().Play ("BeltIdle5");
        Debug.Log(" Next Button Comes in the scene 21 ... place cups in molds ");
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
        Application.LoadLevel(8);
    }

    void Update()
    {
        // Orientation is set again on every frame, so any other orientation is overwritten.
        Screen.orientation = ScreenOrientation.LandscapeLeft;

    }
}

/*
 * Runs twelve rounds. In each, a box jumps onto the stage and the player taps its lid button. The
 * cake inside then jumps out and is made draggable, and the box leaves before the next one
 * arrives. The field counter picks which numbered objects ("box", "close", "cake", "box3") each
 * step acts on, and every step reads it, so it changes only in CakeIn and in Start. Steps are
 * chained through tween OnComplete callbacks and Invoke calls by method name, so renaming a method
 * breaks the chain. After the twelfth round the counter resets and the next button is animated in.
 */
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class scene11 : MonoBehaviour
{
    /// <summary>
    /// Index of the current round: 1 to 12 during play, and 0 before the first round and after the
    /// last. It is also copied into GameManager.Instance.Counter so code outside this class can
    /// read it.
    /// </summary>
    public int counter;

    //--------------------------------------------------------------------------------------------

    private void Start()
    {
        // Scene Loading and Asssigning Values//
        counter = 0;
        GameManager.Instance.Counter = counter;
        // Disables the colliders on close1 to close12 up front, matching the twelve rounds of
        // CakeIn, so no lid can be tapped before its box has landed.
        for (int i = 1; i < 13; i++)
        {
            GameObject.Find("close" + i).GetComponent<BoxCollider>().enabled = false;
        }
        Invoke("CakeIn", 0.5f);
    }

    //--------------------------------------------------------------------------------------------

    #region Patisserie

    public void CakeIn()
    {
        // Incremented before the check, so the first call handles box1 and the thirteenth call
        // (counter 13) ends the loop.
        counter++;
        if (counter < 13)
        {
            GameManager.Instance.Counter = counter;
            GameObject.Find("box" + counter).transform
                .DOJump(new Vector3(-1.2f, -2.25f, 0f), 1.75f, 1, 1f).SetEase(Ease.Linear)
                .OnComplete(() =>
                {
                    GameObject.Find("close" + counter).GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    GameObject.Find("close" + counter).GetComponent<tk2dButton>().enabled = true;
                });
        }
        else
        {
            counter = 0;
            GameManager.Instance.Counter = counter;
            Invoke("Step20", 1f);
        }
    }

	/// <summary>
	/// Acts on the objects numbered by counter. For example, round 3 touches close3, box3, box33
	/// and cake3.
	/// </summary>
	public void CloseButton(int num)
	{
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("close" + counter).GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("close" + counter).GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("box" + counter).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("close" + counter).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("box3" + counter).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        // Detaches the cake from its parent so the jump and the later drag move it on its own.
        GameObject.Find("cake" + counter).transform.parent = null;
        GameObject.Find("cake" + counter).transform
            .DOJump(new Vector3(-3.76f, -2.75f, 0f), 2f, 1, 1f).SetEase(Ease.Linear).SetDelay(0.65f)
            .OnComplete(() =>
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                GameObject.Find("cake" + counter).AddComponent<s11_Drag1>();
            });
    }

    public void jump()
    {
        GameObject.Find("tasksound1").GetComponent<AudioSource>().Play();
        GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("cake" + counter + "a").transform
            .DOJump(new Vector3(GameObject.Find("cake" + counter + "a").transform.localPosition.x, GameObject.Find("cake" + counter + "a").transform.localPosition.y, 0f), 1.5f, 2, 0.75f).SetEase(Ease.Linear)
            .OnComplete(() =>
            {
                // Continues the round: BoxDown sends the box off screen and then calls CakeIn for
                // the next one.
                Invoke("BoxDown", 0.2f);
            });
    }

    public void BoxDown()
    {
        GameObject.Find("box" + counter).transform
            .DOJump(new Vector3(-1.2f, -12.25f, 0f), 1.5f, 1, 1f).SetEase(Ease.Linear)
            .OnComplete(() =>
            {
                Invoke("CakeIn", 0.2f);
            });
    }
	#endregion

    //----------------------------------------------------------

    public void Step20()
    {
        Debug.Log(" Next Button Comes in the scene 11 ... Place Cake ");
        Invoke("next1", 1.0f);
    }

    public void next1()
    {
        particles();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.0f, "y", -2.5f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
    }

    private void particles()
    {
        GameObject.Find("wellsound").GetComponent<AudioSource>().Play();
        GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
    }

    private void play()
    {
        Application.LoadLevel(20);
    }

    //----------------------------------------------------------

    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;
    }
}

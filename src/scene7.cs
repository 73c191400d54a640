/*
 * Runs four rounds of adding a topping, and the counter field picks which cream, cake, lup and
 * Blue objects each round uses. Each round is a chain of delayed calls. GridIn slides the grid in
 * and arms one cream, CreamButton stores the choice and brings the cake in, CakeIn arms the up
 * button, UpButton starts the fill that Update animates, and CakeOut sends the cake away and calls
 * GridIn again. After round four, GridIn resets counter and hands off to GridOut, Step20 and
 * next1, which bring the next button in. Every object is found by name at use, so the scene must
 * hold these exact names.
 */
using UnityEngine;
using DG.Tweening;

public class scene7 : MonoBehaviour
{
    public bool pk1, pg, neemi;
    public int counter ;
    public int SortCount;
    public GameObject Temp;

    // Use this for initialization
    void Start()
    {
        // The up button stays off until CakeIn turns it on, and this class never enables the down
        // button; it only shows or hides down's sprite.
        GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;


        // All four creams start disabled, and GridIn enables only the one for the current round.
        GameObject.Find("cream1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cream2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cream3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cream4").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.NumberNum = 0;

        pk1 = true;
        pg = true;
        neemi = false;
        counter = 0;
        Invoke("GridIn", 0.25f);
    }

    public void GridIn()
    {
        // counter goes from 1 to 4 over the rounds. The fifth call finds 5, resets it to 0 and
        // ends the loop.
        counter++;
        if (counter < 5)
        {
            GameObject.Find("grid").transform.DOMove(new Vector3(3.82f, -0.26f, 0.0f), 1.0f, false)
                     .SetEase(Ease.OutBounce).OnComplete(
                delegate
                {
                    // The delegate reads counter when the tween finishes. counter only changes in
                    // the next GridIn, so it still names this round's cream.
                    GameObject.Find("cream" + counter).GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("cream" + counter).AddComponent<ScaleBtnEffect>();
                    GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                    GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
                }
            );
        }
        else
        {
            counter = 0;
            Invoke("GridOut", 0.5f);
        }
    }
    /// <summary>
    /// Only counter decides which cream is turned off and reset, and num is only stored in
    /// NumberNum.
    /// </summary>
    public void CreamButton(int num)
    {
        GameManager.Instance.NumberNum = num;


        GameObject.Find("cream" + counter).GetComponent<tk2dButton>().enabled = false;
        Destroy(GameObject.Find("cream" + counter).GetComponent<ScaleBtnEffect>());
        Destroy(GameObject.Find("cream" + counter).GetComponent<iTween>());
        GameObject.Find("cream" + counter).transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
        Invoke("CakeIn", 0.5f);

    }
    /// <summary>
    /// Brings this round's cake to the centre and, once it arrives, shows Arrow1 and arms the up
    /// button so that UpButton can run.
    /// </summary>
    public void CakeIn()
    {
        if (counter < 5)
        {
            GameObject.Find("cake" + counter).transform.DOMove(new Vector3(0.18f, -2.14f, 0.0f), 1.0f, false).SetEase(Ease.Linear).OnComplete(
                delegate
                {
                    GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    GameObject.Find("up").GetComponent<tk2dButton>().enabled = true;
                }
            );
        }
    }
    public void UpButton()
    {
  
        // Hides the arrow and the up button, shows the down sprite, then sets neemi so Update
        // grows the current lup clip. CakeOut follows after 3 s.
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("up").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        GameObject.Find("down").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

        // Rounds 1 to 4 each have their own pair of particle systems, and any other counter value
        // plays none.
        if (counter == 1)
        {
            GameObject.Find("Blue1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Blue11").GetComponent<ParticleSystem>().Play();

        }
        if (counter == 2)
        {
            GameObject.Find("Blue2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Blue21").GetComponent<ParticleSystem>().Play();
        }
        if (counter == 3)
        {
            GameObject.Find("Blue3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Blue31").GetComponent<ParticleSystem>().Play();
        }
        if (counter == 4)
        {
            GameObject.Find("Blue4").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Blue41").GetComponent<ParticleSystem>().Play();
        }
        neemi = true;
        // At 0.3 per second, a clip height going from 0 to 1 takes about 3.3 s, so CakeOut can
        // start shortly before the fill ends.
        Invoke("CakeOut", 3.0f);
    }
    /// <summary>
    /// Ends a round by restoring the up sprite, hiding down, sliding the cake off to the left, and
    /// calling GridIn after 1.2 s to start the next round or finish.
    /// </summary>
    public void CakeOut()
    {
  
        GameObject.Find("coolsound").GetComponent<AudioSource>().Play();
        GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("up").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        GameObject.Find("down").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // The tween keeps this cake's transform. GridIn raises counter at 1.2 s, before the move
        // ends at 1.75 s, and that doesn't redirect the move.
        GameObject.Find("cake" + counter).transform.DOMove(new Vector3(-12.18f, -2.14f, 0.0f), 1.0f, false).SetEase(Ease.Linear).SetDelay(0.75f);
        Invoke("GridIn", 1.2f);
    }
    /// <summary>
    /// Slides the grid off to the right. Step20 follows 0.5 s after it lands, and next1 1 s after
    /// that.
    /// </summary>
    public void GridOut()
    {
        GameObject.Find("grid").transform.DOMove(new Vector3(11.82f, -0.26f, 0.0f), 1.0f, false)
                     .SetEase(Ease.OutBounce).OnComplete(
            delegate
            {
                Invoke("Step20", 0.5f);
            }
        );
    }
    public void Step20()
    {
        Debug.Log(" Next Button Comes in the Scene 7 .... Topping 1 ");
        Invoke("next1", 1f);
    }
    public void next1()
    {
        particles();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 1.85f, "y", -2.3f, "time", 1.0f,
           "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
        // The ping-pong loop keeps the next button pulsing towards a scale of 1.1 until something
        // stops it.
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
    }
    void particles()
    {
        GameObject.Find("wellsound").GetComponent<AudioSource>().Play();
        GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
    }
    void play()
    {
        Application.LoadLevel(13);
    }
    void Update()
    {

        // Landscape orientation is set again on every frame.
        Screen.orientation = ScreenOrientation.Landscape;
        if (neemi)
        {
            // The clip height grows by 0.3 per second, so at 60 fps each frame adds 0.005. Once
            // the height passes 1, the else branch clears neemi and the growth stops.
            if (GameObject.Find("lup" + counter).GetComponent<tk2dClippedSprite>().ClipRect.height <= 1 && neemi)
            {
                GameObject.Find("lup" + counter).GetComponent<tk2dClippedSprite>().ClipRect =
                    new Rect(0, 0, 1, GameObject.Find("lup" + counter).GetComponent<tk2dClippedSprite>().ClipRect.height + 0.3f * Time.deltaTime);
            }
            else
            {
                neemi = false;
            }
        }
    }
}

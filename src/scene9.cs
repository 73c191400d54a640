/*
 * Packs eight cakes one at a time, and counter names the current cake and box. CakeIn slides the
 * cake in, brings its box over and adds s9_Drag1 to the cake. MoveDown then drops the cake into
 * the box, parents it there and sends the box off before calling CakeIn again. After the eighth
 * cake, counter resets and Step20 and next1 bring in the next button.
 */
using UnityEngine;
using DG.Tweening;

public class scene9 : MonoBehaviour
{
    public int counter;
    // Use this for initialization
    void Start()
    {
        counter = 0;
        // GameManager.Instance.Counter mirrors counter, holding the current cake number or 0 once
        // the loop is done.
        GameManager.Instance.Counter = 0;
        Invoke("CakeIn", 0.5f);
    }
    public void CakeIn()
    {
        counter++;
        // counter runs from 1 to 8. The ninth call resets it to 0 and moves on to Step20.
        if (counter < 9)
        {
            GameObject.Find("An").GetComponent<tk2dSpriteAnimator>().Play("An5");
            GameManager.Instance.Counter = counter;
            GameObject.Find("cake" + counter).transform.DOMove(new Vector3(-2.65f, -1.85f, 0.0f), 1.5f, false).SetEase(Ease.Linear).OnComplete(
            delegate
            {
                GameObject.Find("box" + counter).transform.DOMove(new Vector3(2.33f, -1.31f, 0.0f), 0.35f, false).SetEase(Ease.Linear);
                GameObject.Find("An").GetComponent<tk2dSpriteAnimator>().Stop();
                GameObject.Find("tasksound2").GetComponent<AudioSource>().Play();
                GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                // The drag component is added only after the cake has reached its spot.
                GameObject.Find("cake" + counter).AddComponent<s9_Drag1>();
            }
        );
        }
        else
        {
            counter = 0;
            GameManager.Instance.Counter = counter;
            Invoke("Step20", 1f);
        }
    }
    /// <summary>
    /// MoveDown reads counter, so it has to run while the cake placed by CakeIn is still current.
    /// The end of the box tween is what starts the next cake.
    /// </summary>
    public void MoveDown()
    {
        GameObject.Find("cake" + counter).transform.DOMove(new Vector3(2.35f, -2.1f, 0.0f), 1.5f, false).SetEase(Ease.Linear).SetDelay(0.25f).OnComplete(
           delegate
           {
               GameObject.Find("niceworksound").GetComponent<AudioSource>().Play();
               GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
               // Parenting the cake to its box makes it ride along as the box slides off to x = 8.
               GameObject.Find("cake" + counter).transform.parent = GameObject.Find("box" + counter).transform;
               GameObject.Find("box" + counter).transform.DOMove(new Vector3(8.0f, -1.31f, 0.0f), 1.5f, false).SetEase(Ease.Linear).SetDelay(0.5f).OnComplete(
               delegate
               {
                   Invoke("CakeIn", 0.25f);
               }
               );


           }
       );
    }
    public void Step20()
    {
        Debug.Log(" Next Button Comes in the scene 9 ... Packing wala ");
        Invoke("next1", 1f);
    }
    public void next1()
    {
        particles();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.0f, "y", -2.5f, "time", 1.0f,
           "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
    }
    void particles()
    {
        GameObject.Find("goodsound").GetComponent<AudioSource>().Play();
        GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
    }
    void play()
    {
        // Loads scene build index 13.
        Application.LoadLevel(13);
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;
    }
}

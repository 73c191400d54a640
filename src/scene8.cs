/*
 * Runs four rounds of sprinkle toppings, and counter names the current cake. GridIn brings the
 * cake and then the grid in and arms all four creams. Each SprinkleBtn press drops a spinning copy
 * of the ss sprite, and SprinkleChild attaches it to the cake. Update counts presses in agla, and
 * on the fourth it schedules CakeOut, which slides the cake away and calls GridIn for the next
 * round. After round four, counter resets and GridOut, Step20 and next1 bring in the next button.
 */
using UnityEngine;
using DG.Tweening;

public class scene8 : MonoBehaviour
{
    public int SortCount;
    public GameObject Temp;
    public int counter;
    public int agla;
    public bool ag, pk1, pg, neemi;
    // Use this for initialization
    void Start()
    {

        GameObject.Find("cream1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cream2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cream3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cream4").GetComponent<tk2dButton>().enabled = false;
        // NumberNum is zeroed only here, so it keeps summing Num across all rounds.
        GameManager.Instance.NumberNum = 0;

        pk1 = true;
        pg = true;
        neemi = false;
        agla = 0;
        ag = true;
        counter = 0;
        Invoke("GridIn", 0.25f);
    }
    public void GridIn()
    {
        // counter runs from 1 to 4. The fifth call resets it to 0 and moves on to GridOut.
        counter++;
        if (counter < 5)
        {

            // The cake comes in first and the grid second, and the creams are enabled only after
            // both tweens end.
            GameObject.Find("cake" + counter).transform.DOMove(new Vector3(0.0f, -2.21f, 0.0f), 1.0f, false).SetEase(Ease.Linear).OnComplete(
               delegate
               {
                   GameObject.Find("grid").transform.DOMove(new Vector3(3.82f, -0.26f, 0.0f), 1.0f, false)
                     .SetEase(Ease.OutBounce).OnComplete(
                   delegate
                   {
                       // All four creams are turned back on each round, because SprinkleBtn turns
                       // off each one that is pressed.
                       GameObject.Find("cream1").GetComponent<tk2dButton>().enabled = true;
                       GameObject.Find("cream2").GetComponent<tk2dButton>().enabled = true;
                       GameObject.Find("cream3").GetComponent<tk2dButton>().enabled = true;
                       GameObject.Find("cream4").GetComponent<tk2dButton>().enabled = true;

                       GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
                       GameObject.Find("Hit3").GetComponent<ParticleSystem>().Play();
                   }
               );
               }
           );
        }
        else
        {
            counter = 0;
            Invoke("GridOut", 0.5f);
        }
    }
    public void SprinkleBtn(int Num)
    {

        agla++;
        // Disabling the pressed cream allows one press per cream per round. The fourth press
        // brings agla to 4, which Update turns into CakeOut.
        GameObject.Find("cream" + Num).GetComponent<tk2dButton>().enabled = false;

        // The copy is named after this running sum. For example, pressing 2 and then 3 gives
        // Sprinkle2 and then Sprinkle5. With positive Num values the sum rises on every press, so
        // each name is new and the Find calls below reach this copy.
        GameManager.Instance.NumberNum = GameManager.Instance.NumberNum + Num;
        pk1 = false;
        SortCount++;
        // The template ss is given sprite "s" plus Num before it is copied, so the copy shows that
        // sprite.
        GameObject.Find("ss").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ss").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s" + Num));
        Temp = Instantiate(GameObject.Find("ss"), new Vector3(0.11f, 4.85f, 0.0f), Quaternion.identity);
        Temp.name = "Sprinkle" + (GameManager.Instance.NumberNum);
        Debug.Log(" Instantiate is =" + Temp.name);
        // SortCount rises on every press and is never reset here, so each later sprinkle draws
        // above the earlier ones.
        GameObject.Find("Sprinkle" + GameManager.Instance.NumberNum).GetComponent<tk2dSprite>().SortingOrder = SortCount + 21;


        // The move takes 0.1 s. SprinkleChild gets this sprinkle with it, so a press before it
        // finishes can't make it act on the newer one.
        iTween.MoveTo(GameObject.Find("Sprinkle" + (GameManager.Instance.NumberNum)), iTween.Hash("x", -0.027f, "y", -1.22f, "time", 0.1f,
            "easetype", iTween.EaseType.linear, "oncomplete", "SprinkleChild", "oncompletetarget", gameObject, "oncompleteparams", Temp));

        // The looping spin runs until SprinkleChild calls iTween.Stop.
        iTween.RotateTo(GameObject.Find("Sprinkle" + (GameManager.Instance.NumberNum)), iTween.Hash("z", -1100.0f, "time", 0.5f,
            "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }
    public void SprinkleChild(GameObject sprinkle)
    {
        // Parenting the sprinkle to the current cake makes it travel along when CakeOut slides the
        // cake away.
        sprinkle.transform.parent = GameObject.Find("cake" + counter).transform;

        // iTween.Stop ends every iTween on the sprinkle, including the looping spin.
        iTween.Stop(sprinkle);

    }
    public void CakeOut()
    {

        GameObject.Find("niceworksound").GetComponent<AudioSource>().Play();
        GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("cake" + counter).transform.DOMove(new Vector3(-7.0f, -2.21f, 0.0f), 1.0f, false).SetEase(Ease.Linear).OnComplete(
        delegate
        {
            // The grid is not moved out between rounds, and GridIn tweens it to the same spot
            // again.
            Invoke("GridIn", 0.5f);
        }
    );
    }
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
        Debug.Log(" Next Button Comes in thye scene 8 .... Topping 2nd wali ");
        Invoke("next1", 1f);
    }
    public void next1()
    {
        TsAdsManager.ShowUnityAd();
        particles();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 1.85f, "y", -2.3f, "time", 1.0f,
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
        Application.LoadLevel(14);
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;
        // Resetting agla to 0 makes CakeOut scheduled only once per round, even though Update
        // checks on every frame.
        if (agla == 4 && ag)
        {
            agla = 0;
            Invoke("CakeOut", 1f);
        }
    }
}

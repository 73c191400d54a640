/*
 * Handles drops in a sorting game. When a tagged piece enters one of four named colliders and its
 * colour matches, the piece can no longer be dragged, is placed above its target and is tweened
 * down into it while it shrinks and spins. Each match adds one to GameManager.Instance.LeftCount,
 * which mini1.Update waits to see reach 16. While the clip height of the bar sprite is at most
 * 1.0, each match also grows it. All the work happens on trigger entry, because the Start, Update,
 * OnTriggerExit and OnTriggerStay methods are empty.
 */
using UnityEngine;

public class ChocolateCollider : MonoBehaviour
{

        // Use this for initialization
    void Start () {
    
    }
        void OnTriggerExit(Collider other) {
        }
        void OnTriggerStay(Collider other) {
        }
        /// <summary>
        /// Each of the four blocks below repeats the same steps for one colour. A block runs only
        /// when this object's name and the entering object's tag both match, so a piece of the
        /// wrong colour does nothing here and stays draggable.
        /// </summary>
        void OnTriggerEnter(Collider other) {
         
            if( gameObject.name == "ChocolateCollider" && other.tag == "chocolate")

            {
                Debug.Log(" Chocolate  And  Cake  Collision  ");
                // Disabling the piece's BoxCollider stops further trigger events from it. Clearing
                // its tag means no branch can match it again, so LeftCount counts each piece once.
                other.GetComponent<BoxCollider> ().enabled = false;
                other.tag = "Untagged";

                // This removes the mini1_Drag1 that mini1.addDrag1 attached, which ends dragging
                // for this piece.
                Destroy (other.GetComponent<mini1_Drag1> ());
                // With no parent, localPosition is the same as world position, so the assignment
                // below places the piece in world space.
                other.transform.parent = null;
                // The tweens act on the object found as ch plus DragNum, not on other directly, so
                // this relies on GameManager.Instance.DragNum naming the dropped piece; for
                // example, DragNum 3 gives ch3.
                iTween.Pause(GameObject.Find("ch"+GameManager.Instance.DragNum));
                // The piece starts one unit above the choco target's local position at z 0, and
                // the MoveTo below carries it to 0.45 below that point, a drop of 1.45 units.
                other.transform.localPosition = new Vector3 (GameObject.Find ("choco").transform.localPosition.x,GameObject.Find ("choco").transform.localPosition.y+1, 0.0f);
                other.GetComponent<tk2dSprite>().SortingOrder = 11;
                iTween.MoveTo(GameObject.Find ("ch"+GameManager.Instance.DragNum),iTween.Hash("x",GameObject.Find ("choco").transform.localPosition.x,"y",GameObject.Find ("choco").transform.localPosition.y-0.45f,"time",0.7f,"delay",0.3f ,"easeType",iTween.EaseType.linear));
                // The scale tween runs 0.7 s from the start, the move runs 0.7 s after a 0.3 s
                // delay, and the rotation runs 1 s after a 0.1 s delay, so the last tween ends 1.1
                // s after the drop.
                iTween.ScaleTo(GameObject.Find ("ch"+GameManager.Instance.DragNum),iTween.Hash("x",0.7f,"y",0.7f,"time",0.7f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
                iTween.RotateTo(GameObject.Find ("ch"+GameManager.Instance.DragNum),iTween.Hash("z",-1100f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none));
                // There are four pieces in each of four colours, so mini1 expects 16 matches, and
                // at 16 its Update schedules the next-button sequence.
                GameManager.Instance.LeftCount++;
                // Each match adds 0.0625, which is 1/16. From a height of 0, sixteen matches give
                // exactly 1.0, and any height above 1.0 gets no further increase.
                if (GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height <= 1.0f) {
                    GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0.0f, 0.0f, 1.0f, GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height + 0.0625f);
                }

                // Only the chocolate branch plays the Hit1 particles and the tasksound2 clip.
                GameObject.Find ("Hit1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("tasksound2").GetComponent<AudioSource>().Play();
                // Alpha 0 hides the Arrow sprite without disabling its object.
                GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
            }
            // This branch repeats the chocolate steps for pieces named b plus DragNum, which land
            // on the blue target.
            if( gameObject.name == "BlueCollider" && other.tag == "blue")
            {
                Debug.Log(" Blue   And  Cake  Collision  ");
                other.GetComponent<BoxCollider> ().enabled = false;
                other.tag = "Untagged";

                Destroy (other.GetComponent<mini1_Drag1> ());
                other.transform.parent = null;
                iTween.Pause(GameObject.Find("b"+GameManager.Instance.DragNum));
                other.transform.localPosition = new Vector3 (GameObject.Find ("blue").transform.localPosition.x,GameObject.Find ("blue").transform.localPosition.y+1, 0.0f);
                other.GetComponent<tk2dSprite>().SortingOrder = 11;
                iTween.MoveTo(GameObject.Find ("b"+GameManager.Instance.DragNum),iTween.Hash("x",GameObject.Find ("blue").transform.localPosition.x,"y",GameObject.Find ("blue").transform.localPosition.y-0.45f,"time",0.7f,"delay",0.3f ,"easeType",iTween.EaseType.linear));
                iTween.ScaleTo(GameObject.Find ("b"+GameManager.Instance.DragNum),iTween.Hash("x",0.7f,"y",0.7f,"time",0.7f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
                iTween.RotateTo(GameObject.Find ("b"+GameManager.Instance.DragNum),iTween.Hash("z",-1100f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none));
                GameManager.Instance.LeftCount++;
                if (GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height <= 1.0f) {
                    GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0.0f, 0.0f, 1.0f, GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height + 0.0625f);
                }
                GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
            }

            // This branch repeats the steps for pieces named r plus DragNum, which land on the
            // straw target.
            if( gameObject.name == "RedCollider" && other.tag == "red")
            {
                Debug.Log(" Red   And  Cake  Collision  ");
                other.GetComponent<BoxCollider> ().enabled = false;
                other.tag = "Untagged";

                Destroy (other.GetComponent<mini1_Drag1> ());
                other.transform.parent = null;
                iTween.Pause(GameObject.Find("r"+GameManager.Instance.DragNum));
                other.transform.localPosition = new Vector3 (GameObject.Find ("straw").transform.localPosition.x,GameObject.Find ("straw").transform.localPosition.y+1, 0.0f);
                other.GetComponent<tk2dSprite>().SortingOrder = 11;
                iTween.MoveTo(GameObject.Find ("r"+GameManager.Instance.DragNum),iTween.Hash("x",GameObject.Find ("straw").transform.localPosition.x,"y",GameObject.Find ("straw").transform.localPosition.y-0.45f,"time",0.7f,"delay",0.3f ,"easeType",iTween.EaseType.linear));
                iTween.ScaleTo(GameObject.Find ("r"+GameManager.Instance.DragNum),iTween.Hash("x",0.7f,"y",0.7f,"time",0.7f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
                iTween.RotateTo(GameObject.Find ("r"+GameManager.Instance.DragNum),iTween.Hash("z",-1100f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none));
                GameManager.Instance.LeftCount++;
                if (GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height <= 1.0f) {
                    GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0.0f, 0.0f, 1.0f, GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height + 0.0625f);
                }
                GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
            }

            // This branch repeats the steps for pieces named y plus DragNum, which land on the
            // mango target.
            if( gameObject.name == "YellowCollider" && other.tag == "yellow")
            {
                Debug.Log(" yellow   And  Cake  Collision  ");
                other.GetComponent<BoxCollider> ().enabled = false;
                other.tag = "Untagged";

                Destroy (other.GetComponent<mini1_Drag1> ());
                other.transform.parent = null;
                iTween.Pause(GameObject.Find("y"+GameManager.Instance.DragNum));
                other.transform.localPosition = new Vector3 (GameObject.Find ("mango").transform.localPosition.x,GameObject.Find ("mango").transform.localPosition.y+1, 0.0f);
                other.GetComponent<tk2dSprite>().SortingOrder = 11;
                iTween.MoveTo(GameObject.Find ("y"+GameManager.Instance.DragNum),iTween.Hash("x",GameObject.Find ("mango").transform.localPosition.x,"y",GameObject.Find ("mango").transform.localPosition.y-0.45f,"time",0.7f,"delay",0.3f ,"easeType",iTween.EaseType.linear));
                iTween.ScaleTo(GameObject.Find ("y"+GameManager.Instance.DragNum),iTween.Hash("x",0.7f,"y",0.7f,"time",0.7f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
                iTween.RotateTo(GameObject.Find ("y"+GameManager.Instance.DragNum),iTween.Hash("z",-1100f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear ,"loopType",iTween.LoopType.none));
                GameManager.Instance.LeftCount++;
                if (GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height <= 1.0f) {
                    GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0.0f, 0.0f, 1.0f, GameObject.Find ("bar").GetComponent<tk2dClippedSprite> ().ClipRect.height + 0.0625f);
                }
                GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
            }
           

        }
        // Update is called once per frame

void Update () {
        
    }
}

/*
 * Moves a dragged ingredient into the cart when it enters this trigger. The ingredient's tag picks
 * one of six branches: sugar, floor, powder, colour, egg or milk. Each branch runs the same
 * capture steps. It untags the item, disables its collider, puts it in front of earlier items
 * using the shared GameManager.Instance.SortCount, parents it to "cart", removes s1_Drag1 and hops
 * it into a slot for that type with DOTween. It then hides "Arrow", adds one to that type's
 * counter in GameManager, and plays a sound and a particle effect. scene1.Update polls those
 * counters to tick off each quota.
 */
using UnityEngine;
using DG.Tweening;

public class CartCollider : MonoBehaviour
{

	
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnTriggerExit (Collider other)
	{
	}

	void OnTriggerStay (Collider other)
	{
	}

	void OnTriggerEnter (Collider other)
	{
		// Only the object named exactly "CartCollider" captures anything. The later
		// GameObject.Find("CartCollider") calls find an object by that same name to get the slot
		// offsets.
		if (gameObject.name == "CartCollider") {
			if (other.tag == "sugar") {
				Debug.Log (" Cart And Sugar  Collision ");
				// Clearing the tag first means none of the later tag checks in this call match, so
				// only one branch runs per contact. With the collider also disabled, the item
				// cannot be captured or counted a second time.
				other.tag = "Untagged";
				other.GetComponent<BoxCollider> ().enabled = false;
				// SortCount goes up before it is assigned, so each captured item draws in front of
				// every earlier one. For example, if SortCount was 4, this item gets 5 and draws
				// over the item that got 4.
				GameManager.Instance.SortCount++;
				other.GetComponent<tk2dSprite> ().SortingOrder = GameManager.Instance.SortCount;
              	// Parenting to "cart" makes the item travel with the cart when scene1.Step20
              	// tweens the cart off screen. It also means the localPosition set below is
              	// relative to the cart.
              	other.transform.parent = GameObject.Find ("cart").transform; 
				// With s1_Drag1 gone, the player can no longer drag the item out of the cart.
				Destroy (other.GetComponent<s1_Drag1> ());
            	// The item starts 1.5 right and 1 up from the collider's local position. After a
            	// 0.2 s delay it jumps once, 2 units high, over 1.2 s, to x − 0.45 and y + 0.65.
            	// For example, with the collider at (2, 0), the item starts at (3.5, 1) and lands
            	// at (1.55, 0.65).
            	other.transform.localPosition = new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 1.5f, GameObject.Find ("CartCollider").transform.localPosition.y + 1f, 0f);
				other.transform.DOLocalJump (new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x - 0.45f, GameObject.Find ("CartCollider").transform.localPosition.y + 0.65f, 0), 2, 1, 1.2f).SetEase (Ease.Linear).SetDelay (0.2f);
				// Setting alpha to 0 hides the arrow sprite after any capture.
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				// scene1 treats sugar as done when this counter equals 2.
				GameManager.Instance.SugarCount++;
				GameObject.Find ("supersound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();

			}

			// Floor follows the sugar steps, but starts 1.25 right and lands at x − 0.2, y + 0.65.
			// Its quota in scene1 is 2.
			if (other.tag == "floor") {
				Debug.Log (" Cart And Floor  Collision ");
				other.tag = "Untagged";
				other.GetComponent<BoxCollider> ().enabled = false;
				GameManager.Instance.SortCount++;
				other.GetComponent<tk2dSprite> ().SortingOrder = GameManager.Instance.SortCount;
				other.transform.parent = GameObject.Find ("cart").transform; 
				Destroy (other.GetComponent<s1_Drag1> ());
				other.transform.localPosition = new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 1.25f, GameObject.Find ("CartCollider").transform.localPosition.y + 1f, 0f);
				other.transform.DOLocalJump (new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x - 0.2f, GameObject.Find ("CartCollider").transform.localPosition.y + 0.65f, 0), 2, 1, 1.2f).SetEase (Ease.Linear).SetDelay (0.2f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameManager.Instance.FloorCount++;
				GameObject.Find ("awesomesound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Hit2").GetComponent<ParticleSystem> ().Play ();
			}

			// Powder lands directly above the collider, at y + 0.7. Its quota in scene1 is 1.
			if (other.tag == "powder") {
				Debug.Log (" Cart And powder  Collision ");
				other.tag = "Untagged";
				other.GetComponent<BoxCollider> ().enabled = false;
				GameManager.Instance.SortCount++;
				other.GetComponent<tk2dSprite> ().SortingOrder = GameManager.Instance.SortCount;
				other.transform.parent = GameObject.Find ("cart").transform; 
				Destroy (other.GetComponent<s1_Drag1> ());
				other.transform.localPosition = new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 1.25f, GameObject.Find ("CartCollider").transform.localPosition.y + 1f, 0f);
				other.transform.DOLocalJump (new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x, GameObject.Find ("CartCollider").transform.localPosition.y + 0.7f, 0), 2, 1, 1.2f).SetEase (Ease.Linear).SetDelay (0.2f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameManager.Instance.PowderCount++;
				GameObject.Find ("bestsound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Hit3").GetComponent<ParticleSystem> ().Play ();
			}

			// Colour lands at x + 0.12, y + 0.75. Its quota in scene1 is 4.
			if (other.tag == "colour") {
				Debug.Log (" Cart And colour  Collision ");
				other.tag = "Untagged";
				other.GetComponent<BoxCollider> ().enabled = false;
				GameManager.Instance.SortCount++;
				other.GetComponent<tk2dSprite> ().SortingOrder = GameManager.Instance.SortCount;
				other.transform.parent = GameObject.Find ("cart").transform; 
				Destroy (other.GetComponent<s1_Drag1> ());
				other.transform.localPosition = new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 1.25f, GameObject.Find ("CartCollider").transform.localPosition.y + 1f, 0f);
				other.transform.DOLocalJump (new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 0.12f, GameObject.Find ("CartCollider").transform.localPosition.y + 0.75f, 0), 2, 1, 1.2f).SetEase (Ease.Linear).SetDelay (0.2f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameManager.Instance.ColourCount++;
				GameObject.Find ("coolsound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Hit4").GetComponent<ParticleSystem> ().Play ();
			}
			// Egg lands at x + 0.4, y + 0.7. Its quota in scene1 is 2.
			if (other.tag == "egg") {
				Debug.Log (" Cart And Egg  Collision ");
				other.tag = "Untagged";
				other.GetComponent<BoxCollider> ().enabled = false;
				GameManager.Instance.SortCount++;
				other.GetComponent<tk2dSprite> ().SortingOrder = GameManager.Instance.SortCount;
				other.transform.parent = GameObject.Find ("cart").transform; 
				Destroy (other.GetComponent<s1_Drag1> ());
				other.transform.localPosition = new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 1.25f, GameObject.Find ("CartCollider").transform.localPosition.y + 1f, 0f);
				other.transform.DOLocalJump (new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 0.4f, GameObject.Find ("CartCollider").transform.localPosition.y + 0.7f, 0), 2, 1, 1.2f).SetEase (Ease.Linear).SetDelay (0.2f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameManager.Instance.EggCount++;
				GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Hit5").GetComponent<ParticleSystem> ().Play ();
			}
			// Milk lands at x + 0.65, y + 0.7, the rightmost slot, and uses the same "Hit1"
			// particle system as sugar. Its quota in scene1 is 3.
			if (other.tag == "milk") {
				Debug.Log (" Cart And Milk  Collision ");
				other.tag = "Untagged";
				other.GetComponent<BoxCollider> ().enabled = false;
				GameManager.Instance.SortCount++;
				other.GetComponent<tk2dSprite> ().SortingOrder = GameManager.Instance.SortCount;
				other.transform.parent = GameObject.Find ("cart").transform; 
				Destroy (other.GetComponent<s1_Drag1> ());
				other.transform.localPosition = new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 1.25f, GameObject.Find ("CartCollider").transform.localPosition.y + 1f, 0f);
				other.transform.DOLocalJump (new Vector3 (GameObject.Find ("CartCollider").transform.localPosition.x + 0.65f, GameObject.Find ("CartCollider").transform.localPosition.y + 0.7f, 0), 2, 1, 1.2f).SetEase (Ease.Linear).SetDelay (0.2f);
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameManager.Instance.MilkCount++;
				GameObject.Find ("goodworksound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Hit1").GetComponent<ParticleSystem> ().Play ();
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}
}

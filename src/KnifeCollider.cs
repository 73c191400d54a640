/*
 * Reacts to the knife collider touching one of five shapes. It stops dragging, plays that shape's
 * animation on the knife, parks the moving object at a fixed spot for the shape, and hands control
 * to mini2.MovingBack, which decides when the shape leaves. Shapes become hittable one at a time,
 * because mini2.Start disables all five colliders and mini2.MovingIn enables only the one for the
 * current counter.
 */
using UnityEngine;

public class KnifeCollider : MonoBehaviour {

		// Use this for initialization
		void Start () {
		
		}
		void OnTriggerExit(Collider other) {
		}
		void OnTriggerStay(Collider other) {
		}

		/// <summary>
		/// The Animator is enabled on every trigger entry, before the name checks, so even an
		/// object that matches no branch turns the knife animation on.
		/// </summary>
		void OnTriggerEnter(Collider other) {
		GameObject.Find("knife").GetComponent<Animator> ().enabled = true;

		// The shape blocks differ only in the animation state they play and the position they give
		// to moving. An object with any other name does nothing beyond enabling the Animator.
		if( transform.name == "KnifeCollider")
		{
			Debug.Log(" On Trigger Enter ");
			if( other.gameObject.name == "shape1")
			{
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				// Destroying mini2_Drag1 ends the drag; mini2.MovingIn adds a new one for the next
				// shape.
				Destroy(GameObject.Find("moving").GetComponent<mini2_Drag1>());
				// Disabling this shape's collider stops a second touch from replaying the
				// animation and scheduling ShapeOut twice.
				other.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find("knife").GetComponent<Animator>().enabled = true;
				GameObject.Find("knife").GetComponent<Animator>().Play("ShapeAnimation1");
				// The moving object snaps to a spot fixed for each shape, here (-3.093, -0.253);
				// shapes 2 to 5 use their own coordinates.
				GameObject.Find("moving").transform.localPosition = new Vector3(-3.093f,-0.253f,0.0f);
				// MovingBack reads mini2.counter to choose the ShapeOut delay, so this call relies
				// on counter still naming this shape.
				GameObject.Find ("mini2").GetComponent<mini2> ().MovingBack ();
			}	
			if( other.gameObject.name == "shape2")
			{
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				Destroy(GameObject.Find("moving").GetComponent<mini2_Drag1>());
				other.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find("knife").GetComponent<Animator>().enabled = true;
				GameObject.Find("knife").GetComponent<Animator>().Play("ShapeAnimation2");
				GameObject.Find("moving").transform.localPosition = new Vector3(-1.80f,-0.28f,0.0f);
				GameObject.Find ("mini2").GetComponent<mini2> ().MovingBack ();
			}	
			if( other.gameObject.name == "shape3")
			{
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				Destroy(GameObject.Find("moving").GetComponent<mini2_Drag1>());
				other.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find("knife").GetComponent<Animator>().enabled = true;
				GameObject.Find("knife").GetComponent<Animator>().Play("ShapeAnimation3");
				GameObject.Find("moving").transform.localPosition = new Vector3(-0.419f,-0.18f,0.0f);
				GameObject.Find ("mini2").GetComponent<mini2> ().MovingBack ();
			}	
			if( other.gameObject.name == "shape4")
			{
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				Destroy(GameObject.Find("moving").GetComponent<mini2_Drag1>());
				other.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find("knife").GetComponent<Animator>().enabled = true;
				GameObject.Find("knife").GetComponent<Animator>().Play("ShapeAnimation4");
				GameObject.Find("moving").transform.localPosition = new Vector3(0.736f,-0.362f,0.0f);
				GameObject.Find ("mini2").GetComponent<mini2> ().MovingBack ();
			}	
			if( other.gameObject.name == "shape5")
			{
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1.0f, 1.0f, 1.0f,0.0f);
				Destroy(GameObject.Find("moving").GetComponent<mini2_Drag1>());
				other.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find("knife").GetComponent<Animator>().enabled = true;
				GameObject.Find("knife").GetComponent<Animator>().Play("ShapeAnimation5");
				GameObject.Find("moving").transform.localPosition = new Vector3(2.012f, -0.368f, 0.0f);
				GameObject.Find ("mini2").GetComponent<mini2> ().MovingBack ();
			}	
		}
		}

		// Update is called once per frame
		void Update () {
		
		}
	}

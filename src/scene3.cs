/*
 * Runs a recipe sequence on one screen: four lidded containers and an egg are emptied into a bowl
 * one after another, then a beater mixes the layers and a next button bounces in. Each stage
 * schedules the next one with Invoke or a DOTween OnComplete callback, so control follows a fixed
 * chain: show the arrow and unlock a lid, click the lid, tween the lid aside, add s3_Drag1 to the
 * container, pour and return it, then unlock the next lid. The pour methods, the lid button
 * methods and BeaterButton are public, and nothing in this class calls them, so each stage waits
 * for an outside call before the chain goes on. Every scene object is looked up by name with
 * GameObject.Find each time it is used, and the class keeps no state in fields.
 */
using UnityEngine;
using DG.Tweening;
using DG;

public class scene3 : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// All four lid buttons and the beater button start disabled, so nothing can be clicked out
		// of order; each one is enabled again by its own stage (LidTrue1 to LidTrue4, or MixerIn).
		GameObject.Find("lid1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lid2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lid3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lid4").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("beater").GetComponent<tk2dButton>().enabled=false;
		
		// Invoke finds the method by its string name, so renaming LidTrue1 or any other Invoke
		// target breaks the chain at that point without a compile error.
		Invoke ("LidTrue1" , 0.2f);                // Lid1 Button is Clickable after 0.2 secs
	}

	//===================Sugar Bottle =======================

	public void LidTrue1()
	{
		// Alpha 1 shows the hint arrow and alpha 0 hides it; every arrow in this class is toggled
		// through sprite alpha rather than by activating or deactivating the object.
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("lid1").GetComponent<tk2dButton>().enabled=true;
		// The button and its BoxCollider are switched together here and again in LidButton1, so
		// lid1 is clickable only between these two calls.
		GameObject.Find("lid1").GetComponent<BoxCollider>().enabled=true;
	
	}

	public void LidButton1(){       // When we click on Button On screen on click the Lid will go 
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// Switching the button and collider off straight away means the lid cannot be clicked
		// again while it waits and moves.
		GameObject.Find("lid1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lid1").GetComponent<BoxCollider>().enabled=false;
		
		Invoke ("LidMove1" , 0.25f);
	}


	public void LidMove1(){                    // Tweening the sugar lid to jump aside
		// The lid hops to (-3, 0.6) with a jump height of 1 in 0.5 s, then slides to x = -7 over
		// 0.75 s; counting the 0.25 s wait before and the 0.5 s Invoke after, the sugar becomes
		// draggable 2 s after the click.
		GameObject.Find("lid1").transform.DOJump(new Vector3(-3f,0.6f,0),1f,1,0.5f,false)
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
				GameObject.Find("lid1").transform.DOMove(new Vector3(-7f,0.6f,0),0.75f)
					.SetEase(Ease.InOutElastic)
					.OnComplete(()=>
					            {
						Invoke ("addDrag1" , 0.5f);
					});      // Added a drag component to Sugar Bottle
			});
	}

	public void addDrag1()
	{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// The drag component is added only at this point, so the sugar cannot be dragged until its
		// lid has moved away.
		GameObject.Find("sugar").AddComponent<s3_Drag1>();
	}

	/// <summary>
	/// Called when the sugar jar is dropped on the bowl. The jar tilts 65 degrees, the
	/// layer grows after a 1 second delay, then the jar turns back upright and jumps to its shelf
	/// spot before lid2 unlocks.
	/// </summary>
	public void SugarRotate1()          // When we drop the Sugar bottle, Funtastic 
	{								////sound will play and Bottle will rotate by 65 negative
		// Time from this call until LidTrue2 runs: 0.75 s tilt, 1 s delay plus 0.75 s layer
		// growth, 0.1 s delay plus 0.75 s return, a 1 s jump and a 0.75 s Invoke, about 5.1 s in
		// total.
		GameObject.Find("funtasticsound").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
		// WorldAxisAdd adds -65 degrees to the current z rotation instead of setting an absolute
		// angle, so the tilt is relative to how the jar is turned when it is dropped.
		GameObject.Find("sugar").transform.DORotate(new Vector3(0f,0f,-65),0.75f,RotateMode.WorldAxisAdd)
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
							// Invokes a Function after executing a function
							GameObject.Find("SugarP").GetComponent<ParticleSystem>().Play();
							// The layer tweens from its current scale up to (1, 1, 1); the SugarP
							// particles keep running through the 1 s delay and the growth, and
							// stop only when both are done.
							GameObject.Find("sugarLayer").transform.DOScale(new Vector3(1f,1f,1f),0.75f)
								.SetEase(Ease.Linear)
								.SetDelay(1f)
								.OnComplete(()=>
							    {
									GameObject.Find("SugarP").GetComponent<ParticleSystem>().Stop();
									GameObject.Find("bestsound").GetComponent<AudioSource>().Play();
									GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
											// RotateMode.Fast with (0, 0, 0) turns the jar to an
											// absolute zero rotation by the shortest path, instead
											// of adding +65 back.
											GameObject.Find("sugar").transform.DORotate(new Vector3(0f,0f,0f),0.75f,RotateMode.Fast)
												.SetEase(Ease.Linear)
												.SetDelay(0.1f)
												.OnComplete(()=>
										         {
													// (-3.89, -0.83) is where the sugar rests
													// afterwards; the floor, powder and milk each use
													// their own rest point in the matching step.
													GameObject.Find("sugar").transform.DOJump(new Vector3(-3.89f,-0.83f,0),2f,1,1f,false)
														.SetEase(Ease.Linear)
														.OnComplete(()=>
													    {
															Invoke ("LidTrue2" , 0.75f);
														});
												});
								});
				});
	}

	///////////////////////////////
	/// Lid2 
	/////////////////////////////
	
	public void LidTrue2()                    
	{
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("lid2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("lid2").GetComponent<BoxCollider>().enabled=true;
	}
	
	public void LidButton2(){
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("lid2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lid2").GetComponent<BoxCollider>().enabled=false;
		
		Invoke ("LidMove2" , 0.25f);
	}
	public void LidMove2(){
		// Same as LidMove1 except that the lid moves at z = 1, the depth that lid3 and lid4 also
		// use.
		GameObject.Find("lid2").transform.DOJump(new Vector3(-3f,0.6f,1f),1f,1,0.5f,false)
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
				GameObject.Find("lid2").transform.DOMove(new Vector3(-7f,0.6f,1f),0.75f)
					.SetEase(Ease.InOutElastic)
					.OnComplete(()=>
					            {
						Invoke ("addDrag2" , 0.5f);
					});      // Added a drag component to Long Bottle Bag
			});
	}

	public void addDrag2()
	{
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// The drag is added to the object named floor, which SugarRotate2 later tilts and returns.
		GameObject.Find("floor").AddComponent<s3_Drag1>();
	}

	public void SugarRotate2(){
		GameObject.Find("didsound").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit3").GetComponent<ParticleSystem>().Play();
		// Same pour chain as SugarRotate1, with its own sound, particles and layer, but
		// LocalAxisAdd rotates about the object's own axes; at the end the egg becomes draggable
		// instead of a lid unlocking.
		GameObject.Find("floor").transform.DORotate(new Vector3(0f,0f,-65),0.75f,RotateMode.LocalAxisAdd)     // rotate mode local axis add acts as an offset value for transform
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
							// Invokes a Function after executing a function
							GameObject.Find("FloorP").GetComponent<ParticleSystem>().Play();
							GameObject.Find("floorLayer").transform.DOScale(new Vector3(1f,1f,1f),0.75f)
								.SetEase(Ease.Linear)
								.SetDelay(1f)
								.OnComplete(()=>
							    {
									GameObject.Find("FloorP").GetComponent<ParticleSystem>().Stop();
									GameObject.Find("coolsound").GetComponent<AudioSource>().Play();
									GameObject.Find("Hit4").GetComponent<ParticleSystem>().Play();
											GameObject.Find("floor").transform.DORotate(new Vector3(0f,0f,0f),0.75f,RotateMode.Fast)
												.SetEase(Ease.Linear)
												.SetDelay(0.1f)
												.OnComplete(()=>
										         {
													// After pouring, the floor rests at (-2.05, -0.83),
													// 1.84 units to the right of the sugar's spot.
													GameObject.Find("floor").transform.DOJump(new Vector3(-2.05f,-0.83f,0),2f,1,1f,false)
														.SetEase(Ease.Linear)
														.OnComplete(()=>
													    {
															Invoke ("EggDrag" , 0.75f);
														});
												});
								});
				});
	}

	///////////////////////////////
	/// Egg 
	/////////////////////////////

	public void EggDrag()
	{
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// The egg has no lid steps: its arrow shows and dragging is enabled at once.
		GameObject.Find("egg").AddComponent<s3_Drag1>();
	}
	public void EggMove1()
	{
		// The egg moves to (-0.02, 1.4876) over 0.65 s, and is then swapped for egg2 and egg3,
		// which become visible in its place.
		GameObject.Find("egg").transform.DOMove(new Vector3(-0.02f,1.4876f,1f),0.65f)
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
				GameObject.Find("egg").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); // Color of the whole empty egg shell will be 0 
				GameObject.Find("egg2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("egg3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
				GameObject.Find("Hit5").GetComponent<ParticleSystem>().Play();
						// egg3 drops with one 0.65 s hop and is hidden when it lands, and at that
						// moment eggLayer grows to full scale in 0.4 s.
						GameObject.Find("egg3").transform.DOJump(new Vector3(0.103f,-0f,1),1f,1,0.65f,false)
							.SetEase(Ease.Linear)
							.OnComplete(()=>
								   {
										GameObject.Find("egg3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
											GameObject.Find("eggLayer").transform.DOScale(new Vector3(1f,1f,1f),0.4f)
												.SetEase(Ease.Linear)
												.OnComplete(()=>
										         {
												// egg2 slides to x = -20, far left of every other
												// position used here, over 0.6 s; egg3 is hidden
												// again before lid3 unlocks 0.5 s later.
												GameObject.Find("egg2").transform.DOMove(new Vector3(-20f,1.1113f,1f),0.6f)
													.SetEase(Ease.Linear)
													.OnComplete(()=>
															{
															       GameObject.Find("egg3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

																	Invoke ("LidTrue3" , 0.5f);		
								});
						});
					});
			});
	}

	///////////////////////////////
	/// Lid3 
	/////////////////////////////
	
	public void LidTrue3()
	{
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("lid3").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("lid3").GetComponent<BoxCollider>().enabled=true;
		
	}
	
	public void LidButton3(){
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("lid3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lid3").GetComponent<BoxCollider>().enabled=false;
		
		Invoke ("LidMove3" , 0.25f);
	}
	public void LidMove3(){
		// Same as LidMove2 but for lid3; the powder jar is the object made draggable next.
		GameObject.Find("lid3").transform.DOJump(new Vector3(-3f,0.6f,1f),1f,1,0.5f,false)
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
				GameObject.Find("lid3").transform.DOMove(new Vector3(-7f,0.6f,1f),0.75f)
					.SetEase(Ease.InOutElastic)
					.OnComplete(()=>
					            {
						Invoke ("addDrag3" , 0.5f);
					});      // Added a drag component to Fruit Powder Jar
			});
	}
	
	public void addDrag3()
	{
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("powder").AddComponent<s3_Drag1>();
	}

	public void SugarRotate3(){

		GameObject.Find("tasksound1").GetComponent<AudioSource>().Play();
		GameObject.Find("Hit1").GetComponent<ParticleSystem>().Play();
		// Hit1 and Hit2, the particle systems SugarRotate1 uses, play again here, with different
		// sounds and the BakingP and powderLayer pair.
		GameObject.Find("powder").transform.DORotate(new Vector3(0f,0f,-65),0.75f,RotateMode.LocalAxisAdd)     // rotate mode local axis add acts as an offset value for transform
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
							// Invokes a Function after executing a function
							GameObject.Find("BakingP").GetComponent<ParticleSystem>().Play();
							GameObject.Find("powderLayer").transform.DOScale(new Vector3(1f,1f,1f),0.75f)
								.SetEase(Ease.Linear)
								.SetDelay(1f)
								.OnComplete(()=>
							    {
									GameObject.Find("BakingP").GetComponent<ParticleSystem>().Stop();
									GameObject.Find("awesomesound").GetComponent<AudioSource>().Play();
									GameObject.Find("Hit2").GetComponent<ParticleSystem>().Play();
											GameObject.Find("powder").transform.DORotate(new Vector3(0f,0f,0f),0.75f,RotateMode.Fast)
												.SetEase(Ease.Linear)
												.SetDelay(0.1f)
												.OnComplete(()=>
										         {
													// The jump height is 2.5 instead of the 2 used for
													// the sugar and the floor, and the powder lands at
													// (-3.667, -2.418).
													GameObject.Find("powder").transform.DOJump(new Vector3(-3.667f,-2.418f,0),2.5f,1,1f,false)
														.SetEase(Ease.Linear)
														.OnComplete(()=>
													    {
															Invoke ("LidTrue4" , 0.75f);
														});
												});
								});
				});
	}

	///////////////////////////////
	/// Lid4 
	/////////////////////////////
	
	public void LidTrue4()
	{
		GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("lid4").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("lid4").GetComponent<BoxCollider>().enabled=true;
	}
	
	public void LidButton4(){
		GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("lid4").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("lid4").GetComponent<BoxCollider>().enabled=false;
		
		Invoke ("LidMove4" , 0.25f);
	}
	public void LidMove4(){
		GameObject.Find("lid4").transform.DOJump(new Vector3(-3f,0.6f,1f),1f,1,0.5f,false)
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
				GameObject.Find("lid4").transform.DOMove(new Vector3(-7f,0.6f,1f),0.75f)
					.SetEase(Ease.InOutElastic)
					.OnComplete(()=>
					            {
						Invoke ("addDrag4" , 0.5f);
					});      // Added a drag component to Fruit Jars
			});
	}

	public void addDrag4()
	{
		GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("milk").AddComponent<s3_Drag1>();
	}
	
	/// <summary>
	/// Unlike the other pours, no sound or hit particles play here, the milk layer grows for 2 s
	/// instead of 0.75 s, and the chain ends at MixerIn instead of unlocking another lid.
	/// </summary>
	public void SugarRotate4()
	{
		GameObject.Find("milk").transform.DORotate(new Vector3(0f,0f,-65),0.75f,RotateMode.LocalAxisAdd)     // rotate mode local axis add acts as an offset value for transform
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
							// Invokes a Function after executing a function
							GameObject.Find("MilkP").GetComponent<ParticleSystem>().Play();
							GameObject.Find("milkLayer").transform.DOScale(new Vector3(1f,1f,1f),2f)
								.SetEase(Ease.Linear)
								.SetDelay(1f)
								.OnComplete(()=>
							    {
									GameObject.Find("MilkP").GetComponent<ParticleSystem>().Stop();
									GameObject.Find("milk").transform.DORotate(new Vector3(0f,0f,0f),0.75f,RotateMode.Fast)
												.SetEase(Ease.Linear)
												.SetDelay(0.1f)
												.OnComplete(()=>
										         {
													GameObject.Find("milk").transform.DOJump(new Vector3(-0.76f,-2.229f,0),2.5f,1,1f,false)
														.SetEase(Ease.Linear)
														.OnComplete(()=>
													    {
															Invoke ("MixerIn" , 0.75f);
														});
												});
								});
				});
	}

	public void MixerIn()
	{
		// The beater slides to (2.41, 0.88) over 1 s and becomes clickable only after it arrives,
		// so mixing cannot start early; its collider is left as it is.
		GameObject.Find("beater").transform.DOMove(new Vector3(2.41f,0.88f,1f),1f)
			.SetEase(Ease.Linear)
			.OnComplete(()=>
			            {
				GameObject.Find("beater").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

			});  // Mixer moves in to the Layers
	}

	public void BeaterButton()
	{
		GameObject.Find("beater").GetComponent<tk2dButton>().enabled = false; // Mixer Button Off after clicking
		GameObject.Find("beater").GetComponent<tk2dSpriteAnimator>().Play("An3"); // Mixer Animation Plays on Click
		
		/// The Colors of every layer will be one means the layes will appear on the screen//
	
		GameObject.Find("Layer1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1); 
		GameObject.Find("Layer2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("Layer3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("Layer4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("Layer5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("Layer6").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("Layer7").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

		GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// All seven layers then run the same An4 clip, started in the same frame as the beater's
		// An3.
		GameObject.Find("Layer1").GetComponent<tk2dSpriteAnimator>().Play("An4");
		GameObject.Find("Layer2").GetComponent<tk2dSpriteAnimator>().Play("An4");
		GameObject.Find("Layer3").GetComponent<tk2dSpriteAnimator>().Play("An4");
		GameObject.Find("Layer4").GetComponent<tk2dSpriteAnimator>().Play("An4");
		GameObject.Find("Layer5").GetComponent<tk2dSpriteAnimator>().Play("An4");
		GameObject.Find("Layer6").GetComponent<tk2dSpriteAnimator>().Play("An4");
		GameObject.Find("Layer7").GetComponent<tk2dSpriteAnimator>().Play("An4");

		// next1 runs 1.5 s after the click: 0.5 s here plus 1 s in Step20.
		Invoke ("Step20" , 0.5f);
	}

	public void Step20(){
		Debug.Log (" Next Button Comes in the Scene 3 ... Mixing ");

		Invoke ("next1" , 1f);
	}

	public void next1()
	{
		particles ();   // Sound and Particles will Play
		
		// The next object bounces to (4.4, -2.33) in 1 s while its scale pulses separately to 1.1
		// and back every 0.5 s; with pingPong looping this pulse keeps repeating.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x",4.4f,"y",-2.33f,"time",1f,"easeType",iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}
	void particles(){
		GameObject.Find("wellsound").GetComponent<AudioSource>().Play();    // Let Go FOr FInal Round of Particles
		GameObject.Find("spiral10").GetComponent<ParticleSystem>().Play();
	}
	void play(){
		// Loads the scene at build index 6.
		Application.LoadLevel (6);
	}

	// Update is called once per frame
	void Update () {
		// Setting the orientation every frame keeps the screen in landscape-left even if something
		// else changes it.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}

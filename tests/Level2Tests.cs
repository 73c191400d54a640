/*
 * Plays level two's scenes 5 to 11 and the topping game (20) through the host, in the order the
 * scenes chain: each test ends by tapping next and checking the scene it opens. Helpers shrink
 * sprites so a later scale of 1 shows a scene grew them, pour ingredients into the bowl, and drag
 * four toppings of a colour. Steps wait for a button to take taps or for a drag script to appear,
 * since each scene enables its objects one at a time.
 */
using UnityEngine;
using Xunit;

public class Level2Tests : HostTest
{
	/// <summary>
	/// Zeroing the scale lets a later check of 1 show that the scene scaled the object back up.
	/// </summary>
	static void Shrink (params string[] names)
	{
		foreach (string name in names) {
			GameObject.Find (name).transform.localScale = new Vector3 (0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Reads the x scale only; the scenes scale all axes alike.
	/// </summary>
	static float Scale (string name) => GameObject.Find (name).transform.localScale.x;

	/// <summary>
	/// A null lid skips the tap, as the egg has no lid; the item is dragged only once it carries
	/// s3_Drag1.
	/// </summary>
	void Pour (string lid, string message, string item)
	{
		if (lid != null) {
			WaitFor (() => Takes (lid));
			Assert.True (host.Tap (lid, message));
		}
		WaitFor (() => Has<s3_Drag1> (item));
		Assert.True (host.Drag (item, "BowlCollider"));
	}

	[Fact]
	public void MixingPoursEachIngredientInTurnThenBeats ()
	{
		Open (5);
		string[] layers = { "sugarLayer", "floorLayer", "eggLayer", "powderLayer", "milkLayer" };
		Shrink (layers);
		// The second lid refuses taps until the first ingredient is poured.
		Assert.False (host.Tap ("lid2", "LidButton2"));
		Pour ("lid1", "LidButton1", "sugar");
		Assert.False (host.Tap ("lid2", "LidButton2"));
		Pour ("lid2", "LidButton2", "floor");
		Pour (null, null, "egg");
		Pour ("lid3", "LidButton3", "powder");
		Pour ("lid4", "LidButton4", "milk");
		WaitFor (() => Takes ("beater"));
		foreach (string layer in layers) {
			Assert.Equal (1f, Scale (layer));
		}
		host.Tap ("beater", "BeaterButton");
		// Tapping the beater starts the An4 clip on Layer7.
		Assert.Equal ("An4", GameObject.Find ("Layer7").GetComponent<tk2dSpriteAnimator> ().playing);
		Assert.Equal ("scene4", Next (4.4f));
	}

	[Fact]
	public void MouldFillingServesFourContainers ()
	{
		Open (6);
		for (int c = 1; c < 5; c++) {
			// Placing container b at (c, 3) lets the check below confirm that c moves to the same
			// spot once filled, for example c3 ending at (3, 3).
			GameObject.Find ("b" + c).transform.position = new Vector3 (c, 3f, 0f);
			WaitFor (() => Takes ("gol"));
			Assert.True (host.Tap ("gol", "GolBtn"));
			WaitFor (() => Has<s4_Drag1> ("colour" + c));
			host.Drag ("colour" + c, "MoldCollider");
			WaitFor (() => Has<s4_Drag1> ("spoon"));
			host.Drag ("spoon", "MoldCollider");
			WaitFor (() => Position ("c" + c).y == 3f);
			Assert.Equal (c, Position ("c" + c).x);
		}
		Assert.Equal ("scene21", Next (4f));
	}

	[Fact]
	public void CupsGoIntoThreeMoulds ()
	{
		Open (7);
		for (int m = 1; m < 4; m++) {
			for (int k = 1; k < 5; k++) {
				string cup = "back" + m + k;
				WaitFor (() => Has<s21_Drag1> (cup));
				host.Drag (cup, "MoldCollider");
				// Each cup ends up parented to the mould it went into: four cups each for mold1 to
				// mold3.
				Assert.Equal ("mold" + m, GameObject.Find (cup).transform.parent.name);
			}
		}
		Assert.Equal ("scene5", Next (4f));
	}

	[Fact]
	public void CupcakeColoursPourOncePerMould ()
	{
		Open (8);
		for (int m = 1; m < 4; m++) {
			Shrink ("yellow" + m, "blue" + m, "black" + m, "red" + m);
			WaitFor (() => Takes ("gol1"));
			for (int g = 1; g < 5; g++) {
				// Each of the four colour buttons takes one tap per mould; a fifth tap on gol1 is
				// refused.
				Assert.True (host.Tap ("gol" + g, "GolButton"));
			}
			Assert.False (host.Tap ("gol1", "GolButton"));
			// Red is poured last, so once it is full size yellow must be as well.
			WaitFor (() => Scale ("red" + m) == 1f);
			Assert.Equal (1f, Scale ("yellow" + m));
		}
		Assert.Equal ("scene6", Next (4f));
	}

	[Fact]
	public void OvenTakesThreeMouldsBetweenTheDoors ()
	{
		Open (9);
		// The second door refuses taps until the first is opened, which also shows it.
		Assert.False (host.Tap ("door2", "DoorButton2"));
		WaitFor (() => Takes ("door1"));
		host.Tap ("door1", "DoorButton1");
		Assert.Equal (1f, Alpha ("door2"));
		for (int m = 1; m < 4; m++) {
			WaitFor (() => Has<s6_Drag1> ("mold" + m));
			host.Drag ("mold" + m, "OvenCollider");
			// The arrow hides after each mould is dropped in.
			Assert.Equal (0f, Alpha ("Arrow1"));
		}
		WaitFor (() => Takes ("door2"));
		host.Tap ("door2", "DoorButton2");
		Assert.Equal ("scene22", Next (4f));
	}

	[Fact]
	public void CupsComeOutOfThreeMoulds ()
	{
		Open (10);
		for (int m = 1; m < 4; m++) {
			for (int k = 1; k < 5; k++) {
				string cup = "back" + m + k;
				WaitFor (() => Has<s22_Drag1> (cup));
				// The arrow for slot k is visible only until its cup is dropped on the tray.
				Assert.Equal (1f, Alpha ("Arrow" + k));
				host.Drag (cup, "TrayCollider");
				Assert.Equal (0f, Alpha ("Arrow" + k));
				WaitFor (() => Position (cup).x == 8f);
			}
		}
		// Index 20 of the host's level list is the topping game, the scene after patissery.
		Assert.Equal ("mini1", Host.Levels[20]);
		Assert.Equal ("scene11", Next (4f));
	}

	[Fact]
	public void PatisseryShelvesTwelveCakes ()
	{
		Open (11);
		for (int b = 1; b < 13; b++) {
			// The next lid refuses taps before its turn; b%12+1 wraps to close1 at b=12, which by
			// then has already been used.
			Assert.False (host.Tap ("close" + (b % 12 + 1), "CloseButton"));
			WaitFor (() => Takes ("close" + b));
			Assert.True (host.Tap ("close" + b, "CloseButton"));
			WaitFor (() => Has<s11_Drag1> ("cake" + b));
			host.Drag ("cake" + b, "ShelfCollider");
			// Each box drops to y -12.25 once its cake is shelved.
			WaitFor (() => Position ("box" + b).y == -12.25f);
		}
		Assert.Equal ("mini1", Next (4f));
	}

	/// <summary>
	/// Drags prefix1 to prefix4 onto the collider, each drop required to succeed.
	/// </summary>
	void Match (string prefix, string collider)
	{
		for (int i = 1; i < 5; i++) {
			Assert.True (host.Drag (prefix + i, collider));
		}
	}

	[Fact]
	public void ToppingMatchingFillsTheBarAndUnlocksLevelThree ()
	{
		Open (20);
		WaitFor (() => Has<mini1_Drag1> ("y4"));
		Match ("ch", "ChocolateCollider");
		Match ("b", "BlueCollider");
		Match ("r", "RedCollider");
		Match ("y", "YellowCollider");
		// Sixteen matched toppings fill the bar's clip height to 1.
		Assert.Equal (1f, Clip ("bar").height, 3);
		Assert.Equal ("selection", Next (4.085f));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level3Lock"));
	}

	[Fact]
	public void ToppingOfTheWrongColourOrPlacedTwiceCountsNothing ()
	{
		Open (20);
		WaitFor (() => Has<mini1_Drag1> ("ch3"));
		GameObject.Find ("ch3").transform.position = new Vector3 (2f, 2f, 0f);
		// A topping dropped on the wrong colour stays where it was and counts nothing.
		host.Drag ("ch3", "BlueCollider");
		Assert.Equal (new Vector3 (2f, 2f, 0f), Position ("ch3"));
		Assert.Equal (0, GameManager.Instance.LeftCount);
		host.Drag ("ch3", "ChocolateCollider");
		Assert.Equal (3, GameManager.Instance.DragNum);
		Assert.False (host.Drag ("ch3", "ChocolateCollider"));
		Assert.Equal (1, GameManager.Instance.LeftCount);
		// One topping of sixteen fills the bar to 1/16 = 0.0625.
		Assert.Equal (0.0625f, Clip ("bar").height);
		host.Wait (1.2f);
		// After 1.2 seconds the placed topping has scaled down to 0.7.
		Assert.Equal (0.7f, GameObject.Find ("ch3").transform.localScale.x, 3);
	}
}

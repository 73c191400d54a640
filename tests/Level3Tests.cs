/*
 * Plays level three's scenes 12 to 16, cream, sprinkles, wafer cutting, packing and the factory,
 * through the host, each ending on the scene its next button opens. Cream and sprinkle buttons are
 * tapped as they enable; sprinkles are checked for name, parent cake, sort order, sprite and a
 * finished tween. Cutting, packing and filling drag one object at a time and wait for the scene's
 * tween to move things into place before the next round.
 */
using UnityEngine;
using Xunit;

public class Level3Tests : HostTest
{
	static bool Playing (string name) => GameObject.Find (name).GetComponent<ParticleSystem> ().isPlaying;

	[Fact]
	public void CreamCoversFourCakes ()
	{
		Open (12);
		for (int c = 1; c < 5; c++) {
			// The up button refuses taps until a cream has been chosen.
			Assert.False (host.Tap ("up", "UpButton"));
			WaitFor (() => Takes ("cream" + c));
			Assert.True (Has<ScaleBtnEffect> ("cream" + c));
			host.Tap ("cream" + c, "CreamButton");
			WaitFor (() => Takes ("up"));
			host.Tap ("up", "UpButton");
			// Each cake has two particle systems, BlueN and BlueN1, started by the up tap.
			Assert.True (Playing ("Blue" + c) && Playing ("Blue" + c + "1"));
			WaitFor (() => Clip ("lup" + c).height > 1f);
			WaitFor (() => Position ("cake" + c).x == -12.18f);
		}
		Assert.Equal ("scene8", Next (1.85f));
	}

	/// <summary>
	/// Each button takes one tap and refuses an immediate second one; the wait lets it re-enable.
	/// </summary>
	void Sprinkle (params int[] buttons)
	{
		foreach (int n in buttons) {
			WaitFor (() => Takes ("cream" + n));
			host.Tap ("cream" + n, "SprinkleBtn");
			Assert.False (host.Tap ("cream" + n, "SprinkleBtn"));
			host.Wait (0.2f);
		}
	}

	/// <summary>
	/// Button n adds n sprinkles, named by the running total, each tap taking the next sort order
	/// from 22. The expected sprite id comes from the same collection, so its numbering does not
	/// matter.
	/// </summary>
	static void AssertSprinkle (int total, string cake, int order, int button)
	{
		GameObject sprinkle = GameObject.Find ("Sprinkle" + total);
		Assert.Equal (cake, sprinkle.transform.parent?.name);
		Assert.Equal (order, sprinkle.GetComponent<tk2dSprite> ().SortingOrder);
		Assert.Equal (sprinkle.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("s" + button), sprinkle.GetComponent<tk2dSprite> ().spriteId);
		Assert.Null (sprinkle.GetComponent<iTween> ());
	}

	[Fact]
	public void SprinklesTopFourCakes ()
	{
		Open (13);
		for (int c = 1; c < 5; c++) {
			Sprinkle (1, 2, 3, 4);
			WaitFor (() => Position ("cake" + c).x == -7f);
		}
		// Four cakes of 1+2+3+4 sprinkles give 40; the sixteenth tap has order 22+15 = 37.
		AssertSprinkle (40, "cake4", 37, 4);
		Assert.Equal ("mini2", Next (1.85f));
		Assert.Contains ("TsAdsManager.ShowUnityAd", output.ToString ());
	}

	[Fact]
	public void SprinklesAreNamedByTheRunningTotalAndSortedAcrossCakes ()
	{
		Open (13);
		Sprinkle (1, 2, 3, 4);
		AssertSprinkle (1, "cake1", 22, 1);
		AssertSprinkle (3, "cake1", 23, 2);
		AssertSprinkle (6, "cake1", 24, 3);
		AssertSprinkle (10, "cake1", 25, 4);
		// After cake1's four taps (ten sprinkles), button 4 then 1 on cake2 give totals 14 and 15,
		// orders 26 and 27.
		Sprinkle (4, 1);
		AssertSprinkle (14, "cake2", 26, 4);
		AssertSprinkle (15, "cake2", 27, 1);
		Assert.Equal (-7f, Position ("cake1").x);
	}

	[Fact]
	public void WaferCuttingCutsFiveShapes ()
	{
		Open (14);
		for (int s = 1; s < 6; s++) {
			WaitFor (() => Has<mini2_Drag1> ("moving"), 20f);
			Assert.True (GameObject.Find ("shape" + s).GetComponent<BoxCollider> ().enabled);
			// Only the current shape's collider is enabled; s%5+1 checks the next one, wrapping to
			// shape1 at s=5.
			Assert.False (GameObject.Find ("shape" + (s % 5 + 1)).GetComponent<BoxCollider> ().enabled);
			host.Drag ("moving", "KnifeCollider");
			Assert.Equal ("ShapeAnimation" + s, GameObject.Find ("knife").GetComponent<Animator> ().playing);
			Assert.False (Has<mini2_Drag1> ("moving"));
			WaitFor (() => Position ("shape" + s).x == -8f, 20f);
		}
		Assert.Equal ("scene99", Next (4.05f));
		// The scene opened by next is level 15.
		Assert.Equal (15, Engine.level);
	}

	[Fact]
	public void PackingFillsThreeBoxes ()
	{
		Open (15);
		for (int b = 1; b < 4; b++) {
			for (int k = 1; k < 5; k++) {
				// Box 1 takes cake1 to cake4, later boxes prefix the box number less one: b=2, k=3
				// gives cake13.
				string cake = "cake" + (b == 1 ? "" : (b - 1).ToString ()) + k;
				WaitFor (() => Has<s9_Drag1> (cake));
				host.Drag (cake, "PackCollider");
				WaitFor (() => GameObject.Find (cake).transform.parent?.name == "box" + b);
			}
		}
		WaitFor (() => Position ("box3").x == 10f);
		Assert.Equal ("scene12", Next (4f));
	}

	[Fact]
	public void FactoryFillsEightBoxesAndUnlocksLevelFour ()
	{
		Open (16);
		for (int b = 1; b < 9; b++) {
			WaitFor (() => Has<s12_Drag1> ("machine"));
			host.Drag ("machine", "FillCollider");
			WaitFor (() => Position ("boxa" + b).x == -12.109f);
			// Filling widens that box's tap clip beyond 1.
			Assert.True (Clip ("tap" + b).width > 1f);
		}
		WaitFor (() => Position ("machine").x == 10.82f);
		Assert.Equal ("selection", Next (4f));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level4Lock"));
	}
}

/*
 * Plays level four's truck, market drive, final and older packing scenes through the host. Truck
 * loading waits for each box to be parented to the truck, then for the drive to finish; the final
 * scene bags two cakes and checks its rate, home and replay buttons, which also act on saved level
 * keys. Ad and rating calls are checked in the lines the game prints.
 */
using UnityEngine;
using Xunit;

public class Level4Tests : HostTest
{
	static bool Sounding (string name) => GameObject.Find (name).GetComponent<AudioSource> ().isPlaying;

	[Fact]
	public void TruckLoadsEightBoxesAndDrivesOff ()
	{
		Open (17);
		for (int b = 1; b < 9; b++) {
			WaitFor (() => Has<s13_Drag1> ("boxa" + b));
			host.Drag ("boxa" + b, "TruckCollider");
			WaitFor (() => GameObject.Find ("boxa" + b).transform.parent?.name == "truck");
		}
		WaitFor (() => Sounding ("trucksound"));
		// The tyre is turned by an iTween while the truck drives.
		Assert.True (Has<iTween> ("tyre2"));
		WaitFor (() => Position ("truck").x == 10.75f);
		Assert.False (Sounding ("trucksound"));
		// Boxes are children of the truck, so boxa8 ends up moved with it.
		Assert.Equal (12.25f, Position ("boxa8").x, 3);
		Assert.Equal ("scene10", Next (4f));
	}

	[Fact]
	public void TruckDrivesToMarketOnItsOwn ()
	{
		Open (18);
		WaitFor (() => Sounding ("trucksound"));
		WaitFor (() => Position ("truck").x == 17.75f, 6f);
		Assert.False (Sounding ("trucksound"));
		Assert.Equal (9.6f, Position ("tk2dCamera").x);
		Assert.Equal ("final", Next (13f));
	}

	void Bag ()
	{
		WaitFor (() => Has<final_Drag1> ("cake1"));
		host.Drag ("cake1", "BagCollider");
		WaitFor (() => Has<final_Drag1> ("cake2"));
		// The first cake shrinks to nothing before the second can be dragged.
		Assert.Equal (0f, GameObject.Find ("cake1").transform.localScale.x);
		host.Drag ("cake2", "BagCollider");
	}

	[Fact]
	public void FinalBagsTheCakesThenRateAndHomeClearTheSaves ()
	{
		Open (19);
		// Set after opening so that the home tap has a saved key to clear.
		PlayerPrefs.SetInt ("Level2Lock", 1);
		Bag ();
		WaitFor (() => Takes ("rateUs"), 6f);
		Assert.Contains ("TsAdsManager.ShowChartboost", output.ToString ());
		Assert.Equal (new Vector3 (-1.53f, 1.3f, 0f), Position ("rateUs"));
		host.Tap ("rateUs", "rateUs");
		Assert.Contains ("TsAdsManager.RateUs", output.ToString ());
		host.Tap ("home", "home");
		host.Wait (0.1f);
		Assert.Equal ("mainmenu", Host.Scene);
		Assert.Equal (0, PlayerPrefs.GetInt ("Level2Lock"));
	}

	[Fact]
	public void FinalButtonsIgnoreTapsUntilTheyHaveFlownIn ()
	{
		// Loaded without Open's wait, so replay is checked before any frame runs.
		host.Load (19);
		PlayerPrefs.SetInt ("Level3Lock", 1);
		Assert.False (host.Tap ("replay", "replay"));
		Bag ();
		WaitFor (() => Position ("replay").x == 1.67f, 5f);
		// Having reached its place, replay still refuses taps until it is enabled.
		Assert.False (host.Tap ("replay", "replay"));
		Assert.False (host.Tap ("home", "home"));
		WaitFor (() => Takes ("replay"), 3f);
		Assert.True (host.Tap ("replay", "replay"));
		host.Wait (0.1f);
		Assert.Equal ("selection", Host.Scene);
		host.Wait (0.1f);
		Assert.Equal (1f, Alpha ("lock2"));
		Assert.False (host.Tap ("Button3", "Button"));
	}

	[Fact]
	public void OlderPackingBoxesEightCakes ()
	{
		// Scene 21 boxes eight cakes, one per box, each box sliding to x 8.
		host.Load (21);
		for (int c = 1; c < 9; c++) {
			WaitFor (() => Has<s9_Drag1> ("cake" + c));
			host.Drag ("cake" + c, "PackCollider");
			WaitFor (() => Position ("box" + c).x == 8f);
			Assert.Equal ("box" + c, GameObject.Find ("cake" + c).transform.parent.name);
		}
		Assert.Equal ("scene8", Next (4f));
	}
}

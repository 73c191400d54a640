/*
 * Checks the main menu's intro, rate and quit dialog, the level select's locks and choice, and the
 * loading scene that follows it. The host starts on the main menu; other tests load the scene they
 * need or set GameManager's choice and saved keys first.
 */
using UnityEngine;
using Xunit;

public class StartTests : HostTest
{
	[Fact]
	public void MainMenuIntroThenPlayRateAndQuitDialog ()
	{
		Assert.Equal ("mainmenu", Host.Scene);
		// Moving the dialog off screen first shows that Escape brings it back to the origin.
		GameObject.Find ("pop").transform.position = new Vector3 (10.6f, 0f, 0f);
		host.Wait (8.5f);
		// Play refuses taps at 8.5 seconds; rate takes them by 9.
		Assert.False (host.Tap ("play", "play"));
		host.Wait (0.5f);
		Assert.True (host.Tap ("rate", "rate"));
		Assert.Contains ("TsAdsManager.RateUs", output.ToString ());
		host.Wait (1.1f);
		host.Key ("Escape");
		host.Wait (1.1f);
		Assert.Equal (new Vector3 (0f, 0f, 0f), Position ("pop"));
		// While the dialog is open, play stays blocked.
		Assert.False (host.Tap ("play", "play"));
		Assert.True (host.Tap ("no", "no"));
		host.Wait (1.1f);
		Assert.Equal (10.6f, Position ("pop").x, 3);
		Assert.True (host.Tap ("yes", "yes"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void PlayOpensLevelSelect ()
	{
		host.Wait (9f);
		host.Tap ("play", "play");
		host.Wait (0.1f);
		Assert.Equal ("selection", Host.Scene);
		Assert.False (GameManager.Instance.exit);
		Assert.Contains ("TsAdsManager.InitializeAdmobInterstitial", output.ToString ());
	}

	[Fact]
	public void LevelSelectKeepsTheChoiceAndLocksUnsavedLevels ()
	{
		host.Load (2);
		// Clearing lock1 by hand shows the scene restores it, since no key is saved.
		GameObject.Find ("lock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		host.Wait (0.1f);
		Assert.False (host.Tap ("Button2", "Button"));
		Assert.Equal (1f, Alpha ("lock1"));
		Assert.Equal (1f, Alpha ("lock3"));
		Assert.True (host.Tap ("Button1", "Button"));
		host.Wait (0.1f);
		Assert.Equal (1, GameManager.Instance.Selectionnumber);
		Assert.Equal ("loading", Host.Scene);
	}

	[Fact]
	public void SavedKeyUnlocksItsLevelAfterARestart ()
	{
		PlayerPrefs.SetInt ("Level2Lock", 1);
		// A new host rereads the prefs file, so the key set above is loaded at start.
		host = new Host (prefs);
		Open (2);
		Assert.Equal (0f, Alpha ("lock1"));
		Assert.Equal (1f, Alpha ("lock2"));
		Assert.False (host.Tap ("Button3", "Button"));
		Assert.True (host.Tap ("Button2", "Button"));
	}

	[Theory]
	[InlineData (1, "scene1")]
	[InlineData (4, "scene13")]
	public void LoadingBarFillsThenOpensTheChosenLevel (int choice, string scene)
	{
		GameManager.Instance.Selectionnumber = choice;
		Open (1);
		host.Wait (2.9f);
		// At 2.9 seconds the bar's clip width is 0.6, to one decimal.
		Assert.Equal (0.6f, Clip ("bar").width, 1);
		WaitFor (() => Host.Scene != "loading", 2f);
		Assert.Equal (scene, Host.Scene);
		Assert.Contains ("TsAdsManager.ShowAdmobInterstitial", output.ToString ());
	}
}

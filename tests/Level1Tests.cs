/*
 * Plays level one's two scenes through the host: the shopping scene (3), where items are dragged
 * onto CartCollider to tick list lines, and the checkout scene (4), where each item is scanned,
 * priced, added and bagged before notes pay. Every step waits for the scene's scripts to make an
 * object draggable or tappable before acting, because the scripts enable items in stages. Sums and
 * unlocks are read back from GameManager, text meshes and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class Level1Tests : HostTest
{
	/// <summary>
	/// Price of each checkout item, in scan order; they add up to 88 (6+6+7+7+8·5+5+4·3+5), the
	/// total asserted once all fourteen are bagged.
	/// </summary>
	static readonly int[] prices = { 6, 6, 7, 7, 8, 8, 8, 8, 8, 5, 4, 4, 4, 5 };

	/// <summary>
	/// Relies on UnityEngine.Object's conversion to bool, so a missing s1_Drag1 reads as false.
	/// </summary>
	static bool Draggable (string name) => GameObject.Find (name).GetComponent<s1_Drag1> ();

	/// <summary>
	/// Drags item1 up to itemcount onto the cart, requiring each drop to succeed, then gives the
	/// scripts a tenth of a second to update ticks.
	/// </summary>
	void Cart (string item, int count)
	{
		for (int i = 1; i <= count; i++) {
			Assert.True (host.Drag (item + i, "CartCollider"));
		}
		host.Wait (0.1f);
	}

	[Fact]
	public void ShoppingListFillsTheCartThenNextOpensCheckout ()
	{
		Open (3);
		// Items are not draggable when the scene opens, so the first drag must wait.
		WaitFor (() => Draggable ("sugar1"));
		Cart ("sugar", 2);
		Cart ("floor", 2);
		Cart ("powder", 1);
		Assert.Equal (1f, Alpha ("tick3"));
		// Colour items unlock later than the first three lines, within 2.5 seconds.
		Assert.False (Draggable ("colour1"));
		WaitFor (() => Draggable ("colour1"), 2.5f);
		Cart ("colour", 4);
		Cart ("egg", 2);
		Cart ("milk", 3);
		for (int i = 1; i < 7; i++) {
			Assert.Equal (1f, Alpha ("tick" + i));
		}
		// A counted item is moved under the cart object.
		Assert.Equal ("cart", GameObject.Find ("milk1").transform.parent.name);
		WaitFor (() => Position ("next").x == 15f, 8f);
		host.Tap ("next", "play");
		host.Wait (0.1f);
		Assert.Equal ("scene2", Host.Scene);
	}

	[Fact]
	public void CartCountsNothingForAWrongDropOrATickedLine ()
	{
		Open (3);
		Assert.False (host.Drag ("sugar1", "CartCollider"));
		WaitFor (() => Draggable ("sugar3"));
		// Dropping on floor1 instead of the cart returns true but must leave position, tag and
		// count as they were.
		GameObject.Find ("sugar3").transform.position = new Vector3 (5f, 5f, 0f);
		Assert.True (host.Drag ("sugar3", "floor1"));
		Assert.Equal (new Vector3 (5f, 5f, 0f), Position ("sugar3"));
		Assert.Equal ("sugar", GameObject.Find ("sugar3").tag);
		Assert.Equal (0, GameManager.Instance.SugarCount);
		Assert.True (host.Drag ("sugar1", "CartCollider"));
		Assert.True (host.Drag ("sugar2", "CartCollider"));
		Assert.Equal (1f, Alpha ("tick1"));
		Assert.Equal (0f, Alpha ("Arrow"));
		// Once a line is ticked, a further item of that kind is refused.
		Assert.False (host.Drag ("sugar3", "CartCollider"));
		// Colour items are still locked this early.
		Assert.False (host.Drag ("colour1", "CartCollider"));
		Assert.Equal (2, GameManager.Instance.SugarCount);
		Assert.Equal (1f, Alpha ("tick2"));
	}

	// Scans item i and taps its price; true when the price button took the tap.
	bool Scan (int i, int price)
	{
		// The scanner is tapped only when both its button and its collider are enabled.
		WaitFor (() => Takes ("scanner"));
		host.Tap ("scanner", "ScannerButton");
		WaitFor (() => Takes (price.ToString ()));
		return host.Tap (price.ToString (), "Button");
	}

	[Fact]
	public void CheckoutScansFourteenItemsPaysAndUnlocksLevelTwo ()
	{
		Open (4);
		// Each round: scan, tap the price, add it with plus, then drag the item into the bag.
		for (int i = 1; i <= 14; i++) {
			Assert.True (Scan (i, prices[i - 1]));
			host.Tap ("plus", "PlusButton");
			Assert.True (host.Drag ("item" + i, "BagCollider"));
		}
		WaitFor (() => Takes ("note1"), 10f);
		Assert.Equal ("88", GameObject.Find ("sum").GetComponent<tk2dTextMesh> ().text);
		Assert.True (GameObject.Find ("wallet").activeSelf);
		// Each note becomes tappable only after the previous one is paid.
		for (int n = 1; n < 4; n++) {
			WaitFor (() => Takes ("note" + n));
			host.Tap ("note" + n, "NoteButton");
		}
		// With x at 4 the next button has finished sliding in.
		WaitFor (() => Position ("next").x == 4f, 10f);
		Assert.False (GameObject.Find ("machine2").activeSelf);
		host.Tap ("next", "play");
		host.Wait (0.1f);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2Lock"));
		Assert.Equal ("selection", Host.Scene);
		host.Wait (0.1f);
		Assert.True (host.Tap ("Button2", "Button"));
	}

	[Fact]
	public void CheckoutIgnoresDisabledPricesAndTotalsThePricesTapped ()
	{
		Open (4);
		// Price and plus buttons refuse taps until an item has been scanned.
		Assert.False (host.Tap ("6", "Button"));
		Assert.False (host.Tap ("plus", "PlusButton"));
		Assert.True (Scan (1, 6));
		// A wrong price is refused, and the right price cannot be tapped twice.
		Assert.False (host.Tap ("7", "Button"));
		Assert.False (host.Tap ("6", "Button"));
		host.Tap ("plus", "PlusButton");
		host.Drag ("item1", "BagCollider");
		// The sum still reads 6 after the second item's price is tapped; plus adds it, giving 12.
		Assert.True (Scan (2, 6));
		Assert.Equal ("6", GameObject.Find ("sum").GetComponent<tk2dTextMesh> ().text);
		host.Tap ("plus", "PlusButton");
		Assert.Equal ("12", GameObject.Find ("sum").GetComponent<tk2dTextMesh> ().text);
		// The price button's rotation is back to zero after its tap.
		Assert.Equal (0f, GameObject.Find ("6").transform.rotation.eulerAngles.z);
	}
}

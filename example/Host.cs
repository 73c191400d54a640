// The host: Unity's part (the level list, each level's setup, the frames) and the player's (taps,
// drags, keys), and no more. The console program and the tests drive it.
using System;
using System.Globalization;
using UnityEngine;

public class Host
{
	// Unity's build settings: Application.LoadLevel(i) opens level i.
	public static readonly string[] Levels = {
		"mainmenu", "loading", "selection", "scene1", "scene2", "scene3", "scene4", "scene21", "scene5", "scene6", "scene22",
		"scene11", "scene7", "scene8", "mini2", "scene99", "scene12", "scene13", "scene10", "final", "mini1", "scene9"
	};

	// A new world with its PlayerPrefs kept at prefsPath, on level 0.
	public Host (string prefsPath)
	{
		Engine.Reset ();
		PlayerPrefs.path = prefsPath;
		Engine.open = Open;
		Engine.Open (0);
	}

	// Each level holds one object named after its scene script, carrying it; the rest is placeholders.
	static void Open (int level)
	{
		string scene = Levels[level];
		Console.WriteLine ("level " + level + ": " + scene);
		GameObject.Find (scene).AddComponent (typeof (GameManager).Assembly.GetType (scene));
		switch (scene) {
		case "scene1":
			GameObject.Find ("CartCollider").AddComponent<CartCollider> ();
			Tag ("sugar", 5, "sugar");
			Tag ("floor", 5, "floor");
			Tag ("powder", 5, "powder");
			Tag ("colour", 8, "colour");
			Tag ("egg", 6, "egg");
			Tag ("milk", 8, "milk");
			break;
		case "scene2":
			scene2 store = GameObject.Find ("scene2").GetComponent<scene2> ();
			store.sum = GameObject.Find ("sum").GetComponent<tk2dTextMesh> ();
			store.machine2 = GameObject.Find ("machine2");
			store.wallet = GameObject.Find ("wallet");
			foreach (string button in new[] { "4", "5", "6", "7", "8", "plus" }) {
				GameObject.Find (button).GetComponent<tk2dButton> ().enabled = false;
			}
			for (int i = 1; i < 4; i++) {
				GameObject.Find ("note" + i).GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("note" + i).GetComponent<BoxCollider> ().enabled = false;
			}
			break;
		case "mini1":
			GameObject.Find ("ChocolateCollider").AddComponent<ChocolateCollider> ();
			GameObject.Find ("BlueCollider").AddComponent<ChocolateCollider> ();
			GameObject.Find ("BlueCollider").AddComponent<BlueCollider> ();
			GameObject.Find ("RedCollider").AddComponent<ChocolateCollider> ();
			GameObject.Find ("RedCollider").AddComponent<RedCollider> ();
			GameObject.Find ("YellowCollider").AddComponent<ChocolateCollider> ();
			GameObject.Find ("YellowCollider").AddComponent<YellowCollider> ();
			Tag ("ch", 4, "chocolate");
			Tag ("b", 4, "blue");
			Tag ("r", 4, "red");
			Tag ("y", 4, "yellow");
			break;
		case "mini2":
			GameObject.Find ("KnifeCollider").AddComponent<KnifeCollider> ();
			for (int i = 1; i < 6; i++) {
				GameObject.Find ("shape" + i).transform.parent = GameObject.Find ("moving").transform;
			}
			break;
		}
	}

	static void Tag (string prefix, int count, string tag)
	{
		for (int i = 1; i <= count; i++) {
			GameObject.Find (prefix + i).tag = tag;
		}
	}

	public static string Scene => Levels[Engine.level];

	// Runs the frames of that many seconds, or until Application.Quit.
	public void Wait (float seconds)
	{
		for (int frames = (int)Math.Round (seconds / Engine.Step); frames > 0 && !Engine.quit; frames--) {
			Engine.Frame ();
		}
	}

	// A tk2dButton tap, then a frame: while the button takes taps, the scene script gets the message,
	// with the number that the button's name ends in, if any.
	public bool Tap (string name, string message)
	{
		Engine.Begin ();
		GameObject button = GameObject.Find (name);
		bool taken = button.activeSelf && button.GetComponent<tk2dButton> ().enabled && button.GetComponent<BoxCollider> ().enabled;
		if (taken) {
			string number = name.Substring (name.TrimEnd ("0123456789".ToCharArray ()).Length);
			GameObject.Find (Scene).SendMessage (message, number.Length > 0 ? int.Parse (number) : null);
		} else {
			Console.WriteLine ("tap on " + name + " ignored");
		}
		Engine.Frame ();
		return taken;
	}

	// Picks the object up, if it follows the pointer, moves the pointer onto the target, touches it
	// and lets go; then a frame.
	public bool Drag (string name, string targetName)
	{
		Engine.Begin ();
		GameObject item = GameObject.Find (name);
		GameObject target = GameObject.Find (targetName);
		bool taken = item.GetComponent<Draggable> () && item.GetComponent<BoxCollider> ().enabled;
		if (taken) {
			item.SendMessage ("OnMouseDown");
			Engine.pointer = target.transform.position;
			item.SendMessage ("OnMouseDrag");
			Engine.Contact (item, target);
			item.SendMessage ("OnMouseUp");
		} else {
			Console.WriteLine ("drag of " + name + " ignored");
		}
		Engine.Frame ();
		return taken;
	}

	// The key reads as released for the next frame.
	public void Key (string key) => Engine.key = Enum.Parse<KeyCode> (key);

	public void Load (int level) => Engine.Open (level);

	public string Show (string name)
	{
		GameObject o = GameObject.Find (name);
		Transform t = o.transform;
		tk2dClippedSprite sprite = o.GetComponent<tk2dClippedSprite> ();
		return FormattableString.Invariant ($"{name}: position {t.position} scale {t.localScale} rotation {t.rotation.eulerAngles.z:0.#} parent {(t.parent ? t.parent.name : "none")} active {o.activeSelf} tag {o.tag} alpha {sprite?.color.a} button {o.GetComponent<tk2dButton> ()?.enabled} collider {o.GetComponent<BoxCollider> ()?.enabled} clip {sprite?.ClipRect} text \"{o.GetComponent<tk2dTextMesh> ()?.text}\"");
	}

	// One command line: wait S, tap OBJECT MESSAGE, drag OBJECT TARGET, key KEY, load N, show OBJECT.
	public void Run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length > 0 ? words[0] : "") {
		case "":
			break;
		case "wait" when words.Length == 2:
			Wait (float.Parse (words[1], CultureInfo.InvariantCulture));
			break;
		case "tap" when words.Length == 3:
			Tap (words[1], words[2]);
			break;
		case "drag" when words.Length == 3:
			Drag (words[1], words[2]);
			break;
		case "key" when words.Length == 2:
			Key (words[1]);
			break;
		case "load" when words.Length == 2:
			Load (int.Parse (words[1]));
			break;
		case "show" when words.Length == 2:
			Console.WriteLine (Show (words[1]));
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: no two tests may run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new host, its own PlayerPrefs file and the lines the game prints.
/// </summary>
public abstract class HostTest : IDisposable
{
	protected readonly string prefs = Path.GetTempFileName ();
	protected readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;
	protected Host host;

	protected HostTest ()
	{
		File.Delete (prefs);
		Console.SetOut (output);
		host = new Host (prefs);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		File.Delete (prefs);
	}

	// Runs frames until the condition holds, failing past the time limit.
	protected void WaitFor (Func<bool> condition, float seconds = 30f)
	{
		for (double end = Engine.time + seconds; !condition (); host.Wait (Engine.Step)) {
			Assert.True (Engine.time < end, "timed out at level " + Engine.level);
		}
	}

	protected void Open (int level)
	{
		host.Load (level);
		host.Wait (0.1f);
	}

	// Waits for the scene's next button to land at x, taps it and returns the scene it opens.
	protected string Next (float x, float seconds = 30f)
	{
		WaitFor (() => Position ("next").x == x, seconds);
		Assert.True (host.Tap ("next", "play"));
		host.Wait (0.1f);
		return Host.Scene;
	}

	protected static bool Has<T> (string name) => GameObject.Find (name).GetComponent<T> () != null;

	protected static float Alpha (string name) => GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;

	protected static bool Takes (string name) => GameObject.Find (name).GetComponent<tk2dButton> ().enabled && GameObject.Find (name).GetComponent<BoxCollider> ().enabled;

	protected static Vector3 Position (string name) => GameObject.Find (name).transform.position;

	protected static Rect Clip (string name) => GameObject.Find (name).GetComponent<tk2dClippedSprite> ().ClipRect;
}

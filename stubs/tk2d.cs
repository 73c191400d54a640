// Stand-in for 2D Toolkit (tk2d): the sprite, clipped sprite, button, sprite animator and text mesh
// members that src/ calls. Nothing is drawn; each keeps the values the scripts set.
using System.Collections.Generic;
using UnityEngine;

// A blank collection: it numbers sprite names as they are asked for.
public class tk2dSpriteCollectionData
{
	readonly Dictionary<string, int> ids = new Dictionary<string, int> ();

	public int GetSpriteIdByName (string name)
	{
		if (!ids.TryGetValue (name, out int id)) {
			ids[name] = id = ids.Count;
		}
		return id;
	}
}

public class tk2dSprite : Component
{
	public Color color = Color.white;
	public int SortingOrder;
	public int spriteId;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData ();

	public void SetSprite (int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dClippedSprite : tk2dSprite
{
	public Rect ClipRect;
}

// Enabled gates taps: the host sends a tap's message only while it is enabled.
public class tk2dButton : Behaviour
{
}

public class tk2dSpriteAnimator : Behaviour
{
	// The clip last asked for by Play, null once stopped.
	public string playing;

	public void Play (string name) => playing = name;

	public void Stop () => playing = null;
}

public class tk2dTextMesh : Component
{
	public string text = "";
}

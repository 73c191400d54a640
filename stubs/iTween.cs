// Stand-in for iTween: MoveTo, ScaleTo, RotateTo, Pause, Stop and Hash as src/ calls them. Each tween
// is an iTween component on the tweened object, run by its Update; every easetype runs linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only five ease types are declared here, while iTween's own EaseType has many more, such as
	/// easeInQuad, so naming any other one does not compile against this stub.
	/// </summary>
	public enum EaseType { linear, spring, easeInBounce, easeOutBounce, easeOutBack }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool begun, paused;
	float elapsed, time;
	Vector3 from, to;

	public static Hashtable Hash (params object[] pairs)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < pairs.Length; i += 2) {
			table[((string)pairs[i]).ToLowerInvariant ()] = pairs[i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, "move", args);

	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, "scale", args);

	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, "rotate", args);

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween> ()) {
			tween.paused = true;
		}
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween> ().ToList ()) {
			Destroy (tween);
		}
	}

	// A new tween replaces the running one of its kind, unless it asks for the very same values.
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		iTween running = target.components.OfType<iTween> ().FirstOrDefault (t => t.kind == kind);
		if (running) {
			if (running.args.Count == args.Count && args.Keys.Cast<object> ().All (k => running.args.ContainsKey (k) && Equals (running.args[k], args[k]))) {
				return;
			}
			Destroy (running);
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	float Number (string key, float otherwise) => args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise;

	Vector3 Value {
		get => kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.rotation.eulerAngles;
		set {
			if (kind == "move") {
				transform.position = value;
			} else if (kind == "scale") {
				transform.localScale = value;
			} else {
				transform.rotation = Quaternion.Euler (value);
			}
		}
	}

	void Update ()
	{
		if (paused) {
			return;
		}
		elapsed += Time.deltaTime;
		float delay = Number ("delay", 0f);
		if (elapsed < delay - 1e-4f) {
			return;
		}
		if (!begun) {
			begun = true;
			from = Value;
			// A missing axis keeps its value.
			to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
			time = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1f) : Number ("time", 1f);
		}
		float cycles = time <= 0f ? 1f : (elapsed - delay) / time;
		LoopType loop = args["looptype"] is LoopType type ? type : LoopType.none;
		if (loop == LoopType.none && cycles >= 1f - 1e-4f) {
			Value = to;
			Destroy (this);
			string complete = args["oncomplete"] as string;
			if (!string.IsNullOrEmpty (complete)) {
				(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage (complete, args["oncompleteparams"]);
			}
			return;
		}
		float part = cycles % 1f;
		if (loop == LoopType.pingPong && (int)cycles % 2 == 1) {
			part = 1f - part;
		}
		Value = Vector3.Lerp (from, to, part);
	}
}

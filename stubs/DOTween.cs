// Stand-in for DOTween (DG.Tweening): the transform shortcuts, SetEase, SetDelay and OnComplete that
// src/ calls. Every ease runs linear: nothing is drawn, and end values and timing are what the
// scripts rely on. The engine stand-in advances the tweens once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback ();

	public enum Ease { Linear, InElastic, InOutElastic, OutElastic, OutBounce, InBounce, InOutSine }

	public enum RotateMode { Fast, WorldAxisAdd, LocalAxisAdd }

	public class Tweener
	{
		internal static readonly List<Tweener> all = new List<Tweener> ();
		readonly Transform target;
		readonly float duration;
		// Reads the start value once the delay is over and returns what sets the value at 0..1.
		readonly Func<Action<float>> begin;
		Action<float> apply;
		float delay, elapsed;
		TweenCallback complete;

		internal Tweener (Transform target, float duration, Func<Action<float>> begin)
		{
			this.target = target;
			this.duration = duration;
			this.begin = begin;
			all.Add (this);
		}

		public Tweener SetEase (Ease ease) => this;

		public Tweener SetDelay (float delay)
		{
			this.delay = delay;
			return this;
		}

		public Tweener OnComplete (TweenCallback action)
		{
			complete = action;
			return this;
		}

		internal static void Advance (float deltaTime)
		{
			foreach (Tweener t in all.ToList ()) {
				if (!t.target) {
					all.Remove (t);
					continue;
				}
				t.elapsed += deltaTime;
				if (t.elapsed < t.delay - 1e-4f) {
					continue;
				}
				t.apply ??= t.begin ();
				float done = t.duration <= 0f ? 1f : (t.elapsed - t.delay) / t.duration;
				bool ended = done >= 1f - 1e-4f;
				t.apply (ended ? 1f : done);
				if (ended) {
					all.Remove (t);
					t.complete?.Invoke ();
				}
			}
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove (this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
			new Tweener (t, duration, () => {
				Vector3 start = t.position;
				return done => t.position = Vector3.Lerp (start, endValue, done);
			});

		public static Tweener DOJump (this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
			new Tweener (t, duration, () => {
				Vector3 start = t.position;
				return done => t.position = Vector3.Lerp (start, endValue, done) + new Vector3 (0f, Arc (done, jumpPower, numJumps));
			});

		public static Tweener DOLocalJump (this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
			new Tweener (t, duration, () => {
				Vector3 start = t.localPosition;
				return done => t.localPosition = Vector3.Lerp (start, endValue, done) + new Vector3 (0f, Arc (done, jumpPower, numJumps));
			});

		public static Tweener DOScale (this Transform t, Vector3 endValue, float duration) =>
			new Tweener (t, duration, () => {
				Vector3 start = t.localScale;
				return done => t.localScale = Vector3.Lerp (start, endValue, done);
			});

		// Fast turns to the angles; WorldAxisAdd and LocalAxisAdd turn by them.
		public static Tweener DORotate (this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
			new Tweener (t, duration, () => {
				Vector3 start = t.rotation.eulerAngles;
				Vector3 end = mode == RotateMode.Fast ? endValue : start + endValue;
				return done => t.rotation = Quaternion.Euler (Vector3.Lerp (start, end, done));
			});

		// Height above the straight line: numJumps arcs of jumpPower, back to 0 at the end.
		static float Arc (float done, float jumpPower, int numJumps)
		{
			float part = done * numJumps % 1f;
			return jumpPower * 4f * part * (1f - part);
		}
	}
}

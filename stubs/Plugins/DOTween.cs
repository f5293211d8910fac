// Stand-in for DOTween (DG.Tweening): tweens and sequences that really interpolate their targets with the player
// loop's virtual time. A hidden "[DOTween]" GameObject (made on the first tween) advances every root tween in its
// Update. A tween first advances on the frame after the one that created it (by that frame's delta) and captures
// its start value then. Tweens whose Unity target was destroyed are killed without callbacks. Sequences run
// linearly (their own ease is ignored); loops restart; UpdateType.Manual tweens never advance (no ManualUpdate).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening {
	public delegate void TweenCallback();

	public enum Ease {
		Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
		InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc,
		InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
		Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
	}

	public enum RotateMode { Fast, FastBeyond360, LocalAxisAdd }

	public enum UpdateType { Normal, Manual }

	public abstract class Tween {
		internal object target;
		internal Sequence parent;
		internal bool active = true, playing = true, started, complete, unscaled, manual;
		internal float delay, delayLeft, pos = -1, total;
		internal int loops = 1, loopsDone, createdFrame;
		internal Ease ease = Ease.OutQuad;
		internal AnimationCurve curve;
		public TweenCallback onUpdate, onComplete;

		protected Tween() {
			createdFrame = Time.frameCount;
			DOTween.Add(this);
		}

		internal abstract float Duration { get; }
		internal float FullDuration => delay + Duration * Math.Max(loops, 1);
		internal bool TargetDestroyed => target is UnityEngine.Object o && o == null;

		protected virtual void Startup() { }
		// Shows the loop's timeline moving from position p0 (-1 before the loop starts) to p1.
		internal abstract void Render(float p0, float p1);

		internal void Advance(float dt) {
			if (!active || complete) {
				return;
			}
			total += dt;
			if (delayLeft > 0) {
				delayLeft -= dt;
				if (delayLeft > 0) {
					return;
				}
				dt = -delayLeft;
				delayLeft = 0;
			}
			if (!started) {
				started = true;
				Startup();
			}
			var d = Duration;
			while (active) {
				var to = Math.Max(pos, 0) + dt;
				if (to < d) {
					Render(pos, to);
					pos = to;
					break;
				}
				dt = to - d;
				Render(pos, d);
				pos = d;
				loopsDone++;
				if (loops >= 0 && loopsDone >= loops) {
					onUpdate?.Invoke();
					Finish();
					return;
				}
				Rewind();
				if (d <= 0) {
					break;
				}
			}
			if (active) {
				onUpdate?.Invoke();
			}
		}

		internal virtual void Rewind() {
			pos = -1;
		}

		internal void Finish() {
			complete = true;
			onComplete?.Invoke();
			if (parent == null) {
				active = false;
			}
		}

		// Jumps to the end (of the current loop when it loops forever) and completes; as in DOTween, OnUpdate runs too.
		internal void Complete() {
			if (!active || complete) {
				return;
			}
			if (!started) {
				started = true;
				Startup();
			}
			Render(pos, Duration);
			pos = Duration;
			onUpdate?.Invoke();
			Finish();
		}

		internal float Ease01(float t) {
			return ease == Ease.INTERNAL_Custom && curve != null ? curve.Evaluate(t) : Easing.Evaluate(ease, t);
		}
	}

	public class Tweener : Tween {
		readonly float duration;
		readonly Action startup;
		readonly Action<float> apply;
		internal Action from;

		internal Tweener(object target, float duration, Action startup, Action<float> apply) {
			this.target = target;
			this.duration = Math.Max(duration, 0);
			this.startup = startup;
			this.apply = apply;
		}

		internal override float Duration => duration;

		protected override void Startup() => startup?.Invoke();

		internal override void Render(float p0, float p1) {
			if (!TargetDestroyed) {
				apply(Ease01(duration > 0 ? p1 / duration : 1));
			}
		}
	}

	public sealed class Sequence : Tween {
		readonly List<(float at, Tween tween, TweenCallback callback)> items = new List<(float, Tween, TweenCallback)>();
		float duration, lastAt;

		internal Sequence() {
			ease = Ease.Linear;
		}

		internal override float Duration => duration;

		internal void Add(float at, Tween tween, TweenCallback callback) {
			if (tween != null) {
				tween.parent = this;
				tween.delayLeft = tween.delay;
				tween.loops = Math.Max(tween.loops, 1);
				duration = Math.Max(duration, at + tween.FullDuration);
			}
			else {
				duration = Math.Max(duration, at);
				if (callback == null) {
					return;
				}
			}
			var i = items.Count;
			while (i > 0 && items[i - 1].at > at) {
				i--;
			}
			items.Insert(i, (at, tween, callback));
			lastAt = at;
		}

		internal float LastAt => lastAt;

		internal void Shift(float by) {
			for (var i = 0; i < items.Count; i++) {
				items[i] = (items[i].at + by, items[i].tween, items[i].callback);
			}
			duration += by;
		}

		internal override void Render(float p0, float p1) {
			for (var i = 0; i < items.Count && active; i++) {
				var (at, tween, callback) = items[i];
				if (callback != null) {
					if (at > p0 && at <= p1) {
						callback();
					}
				}
				else if (p1 >= at && !tween.complete) {
					var dt = Math.Min(p1 - at, tween.FullDuration) - tween.total;
					if (dt > 0 || !tween.started) {
						tween.Advance(Math.Max(dt, 0));
					}
				}
			}
		}

		internal override void Rewind() {
			base.Rewind();
			foreach (var item in items) {
				if (item.tween != null) {
					item.tween.complete = false;
					item.tween.total = item.tween.loopsDone = 0;
					item.tween.delayLeft = item.tween.delay;
					item.tween.Rewind();
				}
			}
		}
	}

	public static class DOTween {
		static readonly List<Tween> tweens = new List<Tween>();
		static DOTweenComponent component;

		internal static void Add(Tween tween) {
			if (component == null) {
				tweens.Clear();
				var go = new GameObject("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad(go);
				component = go.AddComponent<DOTweenComponent>();
			}
			tweens.Add(tween);
		}

		internal static void Update() {
			var frame = Time.frameCount;
			foreach (var tween in tweens.ToArray()) {
				if (!tween.active || tween.parent != null || !tween.playing || tween.manual || tween.createdFrame == frame) {
					continue;
				}
				if (tween.TargetDestroyed) {
					tween.active = false;
					continue;
				}
				try {
					tween.Advance(tween.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
				}
				catch (Exception e) {
					Debug.LogException(e);
					tween.active = false;
				}
			}
			tweens.RemoveAll(t => !t.active || t.parent != null);
		}

		internal static int Kill(object target, bool complete) {
			var count = 0;
			foreach (var tween in tweens.ToArray()) {
				if (tween.active && tween.parent == null && Equals(tween.target, target)) {
					tween.Kill(complete);
					count++;
				}
			}
			return count;
		}

		public static Sequence Sequence() => new Sequence();

		public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration) {
			var start = 0f;
			return new Tweener(null, duration, () => start = getter(), t => setter(start + (endValue - start) * t));
		}

		public static Tweener Shake(Func<Vector3> getter, Action<Vector3> setter, float duration, float strength = 3,
			int vibrato = 10, float randomness = 90, bool ignoreZAxis = true, bool fadeOut = true) {
			return ShortcutExtensions.ShakeTween(null, getter, setter, duration, new Vector3(strength, strength, ignoreZAxis ? 0 : strength), vibrato, fadeOut);
		}
	}

	// The hidden behaviour that drives every tween from the player loop.
	internal sealed class DOTweenComponent : MonoBehaviour {
		void Update() => DOTween.Update();
	}

	internal static class Easing {
		public static float Evaluate(Ease ease, float t) {
			if (ease == Ease.Linear || ease >= Ease.Flash && ease <= Ease.InOutFlash) {
				return t;
			}
			if (ease == Ease.INTERNAL_Zero) {
				return 1;
			}
			if (ease < Ease.InSine || ease > Ease.InOutBounce) {
				ease = Ease.OutQuad;
			}
			var family = ((int)ease - (int)Ease.InSine) / 3;
			switch (((int)ease - (int)Ease.InSine) % 3) {
				case 0: return In(family, t);
				case 1: return 1 - In(family, 1 - t);
				default: return t < 0.5f ? In(family, 2 * t) / 2 : 1 - In(family, 2 - 2 * t) / 2;
			}
		}

		// The "in" curve of each family, in the order of the Ease enum: Sine, Quad, Cubic, Quart, Quint, Expo, Circ, Elastic, Back, Bounce.
		static float In(int family, float t) {
			switch (family) {
				case 0: return 1 - (float)Math.Cos(t * Math.PI / 2);
				case 5: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
				case 6: return 1 - (float)Math.Sqrt(Math.Max(0, 1 - t * t));
				case 7: return t <= 0 || t >= 1 ? t : -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
				case 8: return t * t * (2.70158f * t - 1.70158f);
				case 9: return 1 - OutBounce(1 - t);
				default: return (float)Math.Pow(t, family + 1);
			}
		}

		static float OutBounce(float t) {
			const float k = 7.5625f, d = 2.75f;
			if (t < 1 / d) {
				return k * t * t;
			}
			if (t < 2 / d) {
				return k * (t -= 1.5f / d) * t + 0.75f;
			}
			if (t < 2.5f / d) {
				return k * (t -= 2.25f / d) * t + 0.9375f;
			}
			return k * (t -= 2.625f / d) * t + 0.984375f;
		}
	}

	public static class TweenSettingsExtensions {
		public static T SetEase<T>(this T t, Ease ease) where T : Tween {
			if (t != null) {
				t.ease = ease;
			}
			return t;
		}

		public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween {
			if (t != null) {
				t.curve = curve;
				t.ease = Ease.INTERNAL_Custom;
			}
			return t;
		}

		public static T SetDelay<T>(this T t, float delay) where T : Tween {
			if (t != null && !t.started) {
				t.delay = t.delayLeft = delay;
			}
			return t;
		}

		public static T SetLoops<T>(this T t, int loops) where T : Tween {
			if (t != null) {
				t.loops = loops == 0 ? 1 : loops;
			}
			return t;
		}

		public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween {
			if (t != null) {
				t.manual = updateType == UpdateType.Manual;
				t.unscaled = isIndependentUpdate;
			}
			return t;
		}

		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween {
			if (t != null) {
				t.onUpdate = action;
			}
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween {
			if (t != null) {
				t.onComplete = action;
			}
			return t;
		}

		// The target jumps to the given end value now and tweens back to the value it had.
		public static T From<T>(this T t) where T : Tweener {
			t?.from?.Invoke();
			return t;
		}

		public static Sequence Append(this Sequence s, Tween t) {
			s?.Add(s.Duration, t, null);
			return s;
		}

		public static Sequence Join(this Sequence s, Tween t) {
			s?.Add(s.LastAt, t, null);
			return s;
		}

		public static Sequence Insert(this Sequence s, float atPosition, Tween t) {
			s?.Add(atPosition, t, null);
			return s;
		}

		public static Sequence AppendCallback(this Sequence s, TweenCallback callback) {
			s?.Add(s.Duration, null, callback);
			return s;
		}

		public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) {
			s?.Add(atPosition, null, callback);
			return s;
		}

		public static Sequence AppendInterval(this Sequence s, float interval) {
			s?.Add(s.Duration + interval, null, null);
			return s;
		}

		public static Sequence PrependInterval(this Sequence s, float interval) {
			s?.Shift(interval);
			return s;
		}
	}

	public static class TweenExtensions {
		public static void Kill(this Tween t, bool complete = false) {
			if (t == null || !t.active || t.parent != null) {
				return;
			}
			if (complete) {
				t.Complete();
			}
			t.active = false;
		}

		public static T Play<T>(this T t) where T : Tween {
			if (t != null) {
				t.playing = true;
			}
			return t;
		}

		public static T Pause<T>(this T t) where T : Tween {
			if (t != null) {
				t.playing = false;
			}
			return t;
		}

		public static float Elapsed(this Tween t, bool includeLoops = true) {
			if (t == null) {
				return 0;
			}
			var inLoop = Math.Max(t.pos, 0);
			return includeLoops ? t.loopsDone * t.Duration + (t.complete ? 0 : inLoop) : inLoop;
		}
	}

	public static class ShortcutExtensions {
		static readonly System.Random shakeRandom = new System.Random(7);

		static Tweener Make(object target, float duration, Func<float> get, Action<float> set, float end) {
			var start = 0f;
			var tweener = new Tweener(target, duration, () => start = get(), t => set(start + (end - start) * t));
			tweener.from = () => { var now = get(); set(end); end = now; };
			return tweener;
		}

		static Tweener Make(object target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end) {
			var start = Vector3.zero;
			var tweener = new Tweener(target, duration, () => start = get(), t => set(start + (end - start) * t));
			tweener.from = () => { var now = get(); set(end); end = now; };
			return tweener;
		}

		static Tweener Make(object target, float duration, Func<Vector2> get, Action<Vector2> set, Vector2 end) {
			return Make(target, duration, () => (Vector3)get(), v => set(v), (Vector3)end);
		}

		internal static Tweener ShakeTween(object target, Func<Vector3> get, Action<Vector3> set, float duration, Vector3 strength, int vibrato, bool fadeOut) {
			var start = Vector3.zero;
			var steps = Math.Max(1, (int)(vibrato * duration));
			var offsets = new Vector3[steps + 1];
			for (var i = 1; i < steps; i++) {
				offsets[i] = new Vector3(Next() * strength.x, Next() * strength.y, Next() * strength.z) * (fadeOut ? 1 - (float)i / steps : 1);
			}
			var tweener = new Tweener(target, duration, () => start = get(), t => {
				var x = Mathf.Clamp01(t) * steps;
				var i = Math.Min((int)x, steps - 1);
				set(start + offsets[i] + (offsets[i + 1] - offsets[i]) * (x - i));
			});
			tweener.ease = Ease.Linear;
			return tweener;
		}

		static float Wrap(float degrees) => ((degrees % 360 + 540) % 360) - 180;

		static float Next() => (float)(shakeRandom.NextDouble() * 2 - 1);

		static Sequence Jump(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float jumpPower, int numJumps, float duration) {
			var start = Vector3.zero;
			var jumps = Math.Max(numJumps, 1);
			var tweener = new Tweener(target, duration, () => start = get(), t => {
				var hop = (float)Math.Abs(Math.Sin(t * jumps * Math.PI)) * jumpPower;
				set(start + (end - start) * t + new Vector3(0, hop, 0));
			});
			tweener.ease = Ease.Linear;
			var s = DOTween.Sequence().Append(tweener);
			s.target = target;
			return s;
		}

		public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
			Make(target, duration, () => target.localScale, v => target.localScale = v, endValue);

		public static Tweener DOScale(this Transform target, float endValue, float duration) =>
			target.DOScale(new Vector3(endValue, endValue, endValue), duration);

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => target.position, v => target.position = v, endValue);

		public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => target.position.x, x => { var p = target.position; p.x = x; target.position = p; }, endValue);

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) {
			if (mode == RotateMode.LocalAxisAdd) {
				var start = Quaternion.identity;
				return new Tweener(target, duration, () => start = target.localRotation, t => target.localRotation = start * Quaternion.Euler(endValue * t));
			}
			var from = Vector3.zero;
			var to = endValue;
			return new Tweener(target, duration, () => {
				from = target.eulerAngles;
				if (mode == RotateMode.Fast) {
					to = from + new Vector3(Wrap(endValue.x - from.x), Wrap(endValue.y - from.y), Wrap(endValue.z - from.z));
				}
			}, t => target.eulerAngles = from + (to - from) * t);
		}

		public static Tweener DORotate(this Rigidbody2D target, float endValue, float duration) =>
			Make(target, duration, () => target.rotation, r => target.rotation = r, endValue);

		public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
			ShakeTween(target, () => target.localScale, v => target.localScale = v, duration, new Vector3(strength, strength, strength), vibrato, fadeOut);

		public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
			Jump(target, () => target.position, v => target.position = v, endValue, jumpPower, numJumps, duration);

		public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue);

		public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => target.anchoredPosition.x, x => target.anchoredPosition = new Vector2(x, target.anchoredPosition.y), endValue);

		public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => target.anchoredPosition.y, y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y), endValue);

		public static Tweener DOAnchorMin(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => target.anchorMin, v => target.anchorMin = v, endValue);

		public static Tweener DOAnchorMax(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => target.anchorMax, v => target.anchorMax = v, endValue);

		// Goes out by punch and swings back to the start, vibrato times, fading.
		public static Tweener DOPunchAnchorPos(this RectTransform target, Vector2 punch, float duration, int vibrato = 10, float elasticity = 1, bool snapping = false) {
			var start = Vector2.zero;
			var swings = Math.Max(vibrato, 1);
			var tweener = new Tweener(target, duration, () => start = target.anchoredPosition,
				t => target.anchoredPosition = start + punch * ((float)Math.Sin(t * swings * Math.PI) * (1 - t)));
			tweener.ease = Ease.Linear;
			return tweener;
		}

		public static Sequence DOJumpAnchorPos(this RectTransform target, Vector2 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
			Jump(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, jumpPower, numJumps, duration);

		public static Tweener DOPreferredSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false) =>
			Make(target, duration, () => new Vector2(target.preferredWidth, target.preferredHeight),
				v => { target.preferredWidth = v.x; target.preferredHeight = v.y; }, endValue);

		public static Tweener DOFade(this Graphic target, float endValue, float duration) =>
			Make(target, duration, () => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue);

		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) =>
			Make(target, duration, () => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue);

		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
			Make(target, duration, () => target.alpha, a => target.alpha = a, endValue);
	}
}

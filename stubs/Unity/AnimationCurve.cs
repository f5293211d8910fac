// Stand-in for UnityEngine.AnimationCurve / Keyframe (Unity engine): cubic Hermite evaluation with the keys' tangents, clamped ends.
using System;

namespace UnityEngine {
	[Serializable]
	public struct Keyframe {
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	[Serializable]
	public class AnimationCurve {
		public Keyframe[] keys = new Keyframe[0];
		public AnimationCurve() { }
		/// <summary>
		/// Keeps the caller's array itself, so later changes to that array change the curve;
		/// Unity's keys property takes and hands out copies.
		/// </summary>
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		public int length => keys.Length;
		public Keyframe this[int index] => keys[index];

		public float Evaluate(float t) {
			int n = keys.Length;
			if (n == 0) return 0;
			if (t <= keys[0].time) return keys[0].value;
			if (t >= keys[n - 1].time) return keys[n - 1].value;
			int i = 0;
			while (t > keys[i + 1].time) i++;
			Keyframe a = keys[i], b = keys[i + 1];
			float dt = b.time - a.time;
			if (dt <= 0) return b.value;
			if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
			float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
			return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent
				+ (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public enum TimeScope { Today, Week, AllTime }
}

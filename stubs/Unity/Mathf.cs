// Stand-in for UnityEngine.Mathf (Unity engine): float maths helpers.
using System;

namespace UnityEngine {
	/// <summary>
	/// Float maths helpers under Unity's names. Each is a one-line formula over System.Math or
	/// MathF, except SmoothDamp, a damped spring step. SmoothDamp clamps the change to maxSpeed
	/// times smoothTime and never overshoots the target.
	/// </summary>
	public static class Mathf {
		public const float PI = MathF.PI;
		public const float Deg2Rad = MathF.PI / 180f;
		public const float Rad2Deg = 180f / MathF.PI;
		public const float NegativeInfinity = float.NegativeInfinity;
		public static readonly float Epsilon = float.Epsilon;
		public static float Abs(float v) => Math.Abs(v);
		public static int Abs(int v) => Math.Abs(v);
		public static float Sign(float v) => v >= 0 ? 1 : -1;
		public static float Sqrt(float v) => MathF.Sqrt(v);
		public static float Pow(float v, float p) => MathF.Pow(v, p);
		public static float Sin(float v) => MathF.Sin(v);
		public static float Cos(float v) => MathF.Cos(v);
		public static float Tan(float v) => MathF.Tan(v);
		public static float Atan(float v) => MathF.Atan(v);
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
		public static float Min(float a, float b) => a < b ? a : b;
		public static int Min(int a, int b) => a < b ? a : b;
		public static float Max(float a, float b) => a > b ? a : b;
		public static int Max(int a, int b) => a > b ? a : b;
		public static float Max(params float[] v) { float m = v.Length > 0 ? v[0] : 0; foreach (float x in v) m = Math.Max(m, x); return m; }
		public static float Round(float v) => MathF.Round(v, MidpointRounding.ToEven);
		public static int RoundToInt(float v) => (int)MathF.Round(v, MidpointRounding.ToEven);
		public static int FloorToInt(float v) => (int)MathF.Floor(v);
		public static int CeilToInt(float v) => (int)MathF.Ceiling(v);
		public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
		public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
		public static float Clamp01(float v) => v < 0 ? 0 : v > 1 ? 1 : v;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float LerpUnclamped(float a, float b, float t) => a + (b - a) * t;
		public static float MoveTowards(float a, float b, float d) => Math.Abs(b - a) <= d ? b : a + Sign(b - a) * d;
		public static bool Approximately(float a, float b) => Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), 1.1754944e-38f * 8);
		public static float SmoothDamp(float cur, float target, ref float vel, float smoothTime, float maxSpeed, float dt) {
			smoothTime = Math.Max(0.0001f, smoothTime);
			float o = 2f / smoothTime, x = o * dt, e = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float ch = cur - target, orig = target, maxCh = maxSpeed * smoothTime;
			ch = Clamp(ch, -maxCh, maxCh);
			target = cur - ch;
			float tmp = (vel + o * ch) * dt;
			vel = (vel - o * tmp) * e;
			float r = target + (ch + tmp) * e;
			if (orig - cur > 0 == r > orig) { r = orig; vel = (r - orig) / dt; }
			return r;
		}
	}
}

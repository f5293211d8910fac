// Stand-in for UnityEngine.Time (Unity engine): virtual time driven by PlayerLoop, never the wall clock.
namespace UnityEngine {
	/// <summary>
	/// Clock values set by the player loop; Reset restores the start defaults.
	/// </summary>
	public static class Time {
		internal static double t, ut, rt, ft;
		internal static float dt, udt;
		internal static bool inFixed;
		internal static double timeD => inFixed ? ft : t;
		public static float time => (float)timeD;
		public static float realtimeSinceStartup => (float)rt;
		public static float deltaTime => inFixed ? fixedDeltaTime : dt;
		public static float unscaledDeltaTime => udt;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; internal set; }
		internal static void Reset() {
			t = ut = rt = ft = 0; dt = udt = 0; inFixed = false;
			fixedDeltaTime = 0.02f; timeScale = 1; frameCount = 0;
		}
	}
}

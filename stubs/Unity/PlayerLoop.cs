// Stand-in for Unity's player loop (Unity engine, host side): the scene, messages by name, frames, coroutines, pause, quit, reset.
// Host API: Frame()/Frame(dt), Run(seconds), Pause()/Resume()/Advance(seconds), Quit(), Reset(), RootObjects, Find(path).
// Pause sends OnApplicationFocus(false) then OnApplicationPause(true); Resume sends OnApplicationPause(false) then OnApplicationFocus(true).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerLoop {
		public static float FrameTime = 1f / 30f;
		public static bool Paused { get; private set; }
		public static bool QuitRequested;
		public static event Action AfterReset;

		internal static int templateDepth, suppress;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		static double fixedAccum;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static IEnumerable<GameObject> RootObjects => scene.Where(g => g.tr.parentT == null).ToArray();

		// Finds a scene object by '/'-separated path (Unity's GameObject.Find rules: a leading '/' means from a root).
		public static GameObject Find(string path, bool activeOnly = false) {
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject g in scene) {
				if (g.destroyed || activeOnly && !g.activeInHierarchy) continue;
				Transform t = g.tr;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.go.name == parts[i]) { t = t.parentT; i--; }
				if (i < 0 && (!path.StartsWith("/") || t == null)) return g;
			}
			return null;
		}

		// The message method a type declares (any access, base classes too): one taking argc arguments, else one taking none.
		static MethodInfo Method(Type type, string name, int argc = 0) {
			if (methods.TryGetValue((type, name, argc), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType) {
				var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && !x.IsGenericMethodDefinition).ToArray();
				m = ms.FirstOrDefault(x => x.GetParameters().Length == argc) ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
			}
			return methods[(type, name, argc)] = m;
		}

		internal static object Send(Object target, params string[] names) {
			object r = null;
			foreach (string n in names) r = SendArgs(target, n, Array.Empty<object>());
			return r;
		}
		internal static object SendArgs(Object target, string name, object[] args) {
			MethodInfo m = Method(target.GetType(), name, args.Length);
			if (m == null) return null;
			if (m.GetParameters().Length != args.Length) args = Array.Empty<object>();
			try {
				object r = m.Invoke(target, args);
				if (name == "Start" && r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
				return r;
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}
		internal static void SendTree(GameObject g, string message) {
			foreach (MonoBehaviour mb in g.GetComponentsInChildren<MonoBehaviour>())
				if (mb.awoken && !mb.destroyed) SendArgs(mb, message, Array.Empty<object>());
		}
		internal static bool Has(Object target, string name) => Method(target.GetType(), name) != null;

		// Awake/OnEnable for every behaviour in an object's tree that is now active (prefab instances, new objects).
		internal static void Activate(GameObject g) {
			if (suppress > 0 || !g.inScene || g.destroyed || !g.activeInHierarchy) return;
			foreach (Component c in g.comps.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed && g.activeInHierarchy) mb.Activate();
			foreach (Transform ch in g.tr.children.ToArray()) if (ch.go.activeSelfF) Activate(ch.go);
		}
		internal static void ActiveChanged(GameObject g, bool nowActive) {
			if (suppress > 0 || !g.inScene) return;
			if (nowActive) { Activate(g); return; }
			foreach (Component c in g.comps.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed) mb.Deactivate(true);
			foreach (Transform ch in g.tr.children.ToArray()) if (ch.go.activeSelfF) ActiveChanged(ch.go, false);
		}

		internal static void DestroyNow(Object o, bool quiet) {
			if (Object.IsNull(o)) return;
			if (o is GameObject g) {
				if (!quiet && g.inScene && g.activeInHierarchy) ActiveChanged(g, false);
				DestroyTree(g, quiet);
				g.tr.Attach(null, -1);
			} else if (o is Component c && !(c is Transform)) {
				if (c is MonoBehaviour mb) {
					if (!quiet) mb.Deactivate(true);
					if (mb.awoken) Send(mb, "OnDestroy");
					behaviours.Remove(mb);
				}
				c.destroyed = true;
				c.go.comps.Remove(c);
			} else o.destroyed = true;
		}
		static void DestroyTree(GameObject g, bool quiet) {
			if (g.destroyed) return;
			foreach (Component c in g.comps.ToArray())
				if (c is MonoBehaviour mb) {
					if (mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
					mb.StopAllCoroutines();
					behaviours.Remove(mb);
				}
			foreach (Component c in g.comps) c.destroyed = true;
			g.destroyed = true;
			scene.Remove(g);
			foreach (Transform ch in g.tr.children.ToArray()) DestroyTree(ch.go, quiet);
		}

		public static void Frame() => Frame(FrameTime);
		public static void Frame(float dt) {
			if (Paused) return;
			Time.frameCount++;
			Time.udt = dt;
			Time.dt = dt * Time.timeScale;
			Time.ut += dt; Time.rt += dt; Time.t += Time.dt;
			StartPending();
			fixedAccum += Time.dt;
			float fdt = Time.fixedDeltaTime;
			// The number of fixed steps run in one frame has no upper limit here. Unity caps a
			// frame's fixed-step catch-up through Time.maximumDeltaTime.
			while (fdt > 0 && fixedAccum >= fdt - 1e-6) {
				fixedAccum -= fdt;
				Time.ft += fdt;
				Time.inFixed = true;
				try {
					Each("FixedUpdate");
					Physics2D.Step(fdt);
				} finally {
					Time.inFixed = false;
				}
			}
			StartPending();
			Each("Update");
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.done) continue;
				if (co.wait == null && co.frame < Time.frameCount || co.wait is WaitForSeconds && Time.t >= co.until - 1e-5) Step(co);
			}
			Each("LateUpdate");
			foreach (Coroutine co in coroutines.ToArray()) if (!co.done && co.wait is WaitForEndOfFrame) Step(co);
			foreach (var d in destroys.ToArray())
				if (d.at <= Time.t + 1e-5) { destroys.Remove(d); DestroyNow(d.obj, false); }
		}
		static void StartPending() {
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.started && mb.enabledState && !mb.destroyed) { mb.started = true; Send(mb, "Start"); }
		}
		static void Each(string message) {
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && mb.enabledState && !mb.destroyed && Has(mb, message)) SendArgs(mb, message, Array.Empty<object>());
		}

		public static void Run(float seconds) {
			double end = Time.ut + seconds - 1e-5;
			while (Time.ut < end && !Paused) Frame(FrameTime);
		}

		internal static void Step(Coroutine co) {
			while (!co.done) {
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { StopCo(co); return; }
				IEnumerator top = co.stack.Peek();
				bool more;
				try {
					more = top.MoveNext();
				} catch (Exception ex) {
					Debug.LogException(ex);
					StopCo(co);
					return;
				}
				if (!more) {
					co.stack.Pop();
					if (co.stack.Count == 0) {
						StopCo(co);
						foreach (Coroutine w in co.waiters.ToArray()) if (!w.done && w.wait == co) Step(w);
						return;
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator e) { co.stack.Push(e); continue; }
				if (y is Coroutine c) {
					if (c.done) continue;
					c.waiters.Add(co);
				} else if (y is WaitForSeconds w) {
					co.until = Time.t + w.seconds;
				} else if (!(y is WaitForEndOfFrame)) {
					y = null;
				}
				co.wait = y;
				co.frame = Time.frameCount;
				return;
			}
		}
		internal static void StopCo(Coroutine co) {
			co.done = true;
			coroutines.Remove(co);
		}

		static void SendAll(string message, object arg) {
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.enabledState && !mb.destroyed) SendArgs(mb, message, new[] { arg });
		}
		public static void Pause() {
			if (Paused) return;
			SendAll("OnApplicationFocus", false);
			SendAll("OnApplicationPause", true);
			Paused = true;
		}
		public static void Resume() {
			if (!Paused) return;
			Paused = false;
			SendAll("OnApplicationPause", false);
			SendAll("OnApplicationFocus", true);
		}
		public static void Advance(float seconds) { Time.rt += seconds; }

		public static void Quit() {
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.awoken && !mb.destroyed) Send(mb, "OnApplicationQuit");
			foreach (GameObject g in RootObjects) DestroyNow(g, false);
			QuitRequested = true;
		}

		public static void Reset() {
			foreach (GameObject g in RootObjects) DestroyNow(g, true);
			scene.Clear(); behaviours.Clear(); coroutines.Clear(); destroys.Clear();
			templateDepth = suppress = 0;
			fixedAccum = 0;
			Paused = QuitRequested = false;
			Time.Reset();
			Physics2D.contacts.Clear();
			Resources.Unload();
			PlayerPrefs.Unload();
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Random.InitState(0);
			AfterReset?.Invoke();
		}
	}
}

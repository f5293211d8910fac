// Stand-in for UnityEngine.Component / Behaviour / MonoBehaviour / ScriptableObject (Unity engine): message state, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Component : Object {
		[NonSerialized] internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.tr;
		public override string name { get => go?.name; set { if (go != null) go.name = value; } }
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public bool TryGetComponent<T>(out T component) => go.TryGetComponent(out component);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public void GetComponents<T>(List<T> results) => go.GetComponents(results);
		public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>(bool includeInactive = false) => go.GetComponentInParent<T>(includeInactive);
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => go.GetComponentsInParent<T>(includeInactive);
	}

	public class Behaviour : Component {
		internal bool enabledF = true;
		public bool enabled {
			get => enabledF;
			set {
				if (enabledF == value) return;
				enabledF = value;
				if (this is MonoBehaviour mb && go.inScene && go.activeInHierarchy && !destroyed && PlayerLoop.suppress == 0) {
					if (value) mb.Activate(); else mb.Deactivate(false);
				}
			}
		}
		public bool isActiveAndEnabled => enabledF && go != null && go.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized] internal bool awoken, started, enabledState;

		internal void Activate() {
			if (destroyed || !go.inScene) return;
			if (!awoken) { awoken = true; PlayerLoop.Send(this, "Awake"); }
			if (enabledF && !enabledState && !destroyed && go.activeInHierarchy) { enabledState = true; PlayerLoop.Send(this, "OnEnable"); }
		}
		internal void Deactivate(bool goInactive) {
			if (goInactive) StopAllCoroutines();
			if (enabledState) { enabledState = false; PlayerLoop.Send(this, "OnDisable"); }
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			if (routine == null) throw new NullReferenceException("routine is null");
			if (!go.activeInHierarchy || destroyed) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = this, routine = routine };
			co.stack.Push(routine);
			PlayerLoop.coroutines.Add(co);
			PlayerLoop.Step(co);
			return co;
		}
		public void StopCoroutine(Coroutine routine) { if (routine != null) PlayerLoop.StopCo(routine); }
		public void StopCoroutine(IEnumerator routine) {
			foreach (Coroutine co in PlayerLoop.coroutines.ToArray()) if (co.owner == (object)this && co.routine == routine) PlayerLoop.StopCo(co);
		}
		public void StopAllCoroutines() {
			foreach (Coroutine co in PlayerLoop.coroutines.ToArray()) if (co.owner == (object)this) PlayerLoop.StopCo(co);
		}
	}

	public class ScriptableObject : Object {
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(Type type) {
			var so = (ScriptableObject)Serializer.New(type);
			PlayerLoop.Send(so, "Awake", "OnEnable");
			return so;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly List<Coroutine> waiters = new List<Coroutine>();
		internal object wait;
		internal double until;
		internal int frame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator {
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}
	public sealed class WaitForSecondsRealtime : CustomYieldInstruction {
		double end;
		public WaitForSecondsRealtime(float time) { end = Time.rt + time; }
		/// <summary>
		/// The wait ends once the clock is within 1e-5 seconds of the end time, so slightly early;
		/// Unity's WaitForSecondsRealtime has no such margin.
		/// </summary>
		public override bool keepWaiting => Time.rt < end - 1e-5;
	}
}

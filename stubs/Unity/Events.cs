// Stand-in for UnityEngine.Events (Unity engine): UnityAction, UnityEvent with persistent calls and runtime listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events {
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	internal class PersistentCall {
		public Object target;
		public string method;
		public object arg;
		internal static MethodInfo Find(Type t, string name) {
			for (; t != null; t = t.BaseType) {
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				if (m != null) return m;
			}
			return null;
		}
		internal void Invoke(object dynamicArg, bool hasDynamic) {
			if (target == null) return;
			MethodInfo m = Find(target.GetType(), method);
			if (m == null) { Debug.LogWarning($"UnityEvent: no method '{method}' on {target}"); return; }
			// A one-parameter method receives the stored argument when it is not null, and
			// otherwise the event's own argument. Unity instead chooses between them by the mode
			// recorded with each persistent call, not by testing for null.
			object[] args = m.GetParameters().Length == 0 ? Array.Empty<object>() : new[] { arg ?? (hasDynamic ? dynamicArg : null) };
			try {
				m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException ?? e);
			}
		}
	}

	[Serializable]
	public abstract class UnityEventBase {
		internal List<PersistentCall> calls = new List<PersistentCall>();
		[NonSerialized] internal List<Delegate> listeners = new List<Delegate>();
		protected void Call(object arg, bool hasArg, Action<Delegate> invoke) {
			foreach (PersistentCall c in calls.ToArray()) c.Invoke(arg, hasArg);
			foreach (Delegate d in listeners.ToArray()) invoke(d);
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase {
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void RemoveListener(UnityAction call) => listeners.Remove(call);
		public void Invoke() => Call(null, false, d => ((UnityAction)d)());
	}

	[Serializable]
	public class UnityEvent<T0> : UnityEventBase {
		public void AddListener(UnityAction<T0> call) => listeners.Add(call);
		public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
		public void Invoke(T0 arg0) => Call(arg0, true, d => ((UnityAction<T0>)d)(arg0));
	}
}

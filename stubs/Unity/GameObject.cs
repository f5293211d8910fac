// Stand-in for UnityEngine.GameObject (Unity engine): component container, active state, scene membership.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> comps = new List<Component>();
		internal Transform tr;
		internal bool activeSelfF = true, inScene;
		/// <summary>
		/// Any string is accepted as a tag in this stub. Unity throws when it is given a tag that
		/// is not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		/// <summary>
		/// This stub adds a new object to the scene only while templateDepth is zero; otherwise the
		/// object is built outside the scene. Unity always places a newly created object in the
		/// active scene.
		/// </summary>
		public GameObject(string name) : this(name, PlayerLoop.templateDepth == 0, false) { }
		public GameObject(string name, params Type[] components) : this(name) {
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool inScene, bool rect) {
			this.name = name;
			this.inScene = inScene;
			tr = rect ? new RectTransform() : new Transform();
			tr.go = this;
			comps.Add(tr);
			if (inScene) PlayerLoop.scene.Add(this);
		}

		public Transform transform => tr;
		public GameObject gameObject => this;
		public bool activeSelf => activeSelfF;
		public bool activeInHierarchy => activeSelfF && (tr.parentT == null || tr.parentT.go.activeInHierarchy);

		public void SetActive(bool value) {
			if (activeSelfF == value || destroyed) return;
			bool was = activeInHierarchy;
			activeSelfF = value;
			if (was != activeInHierarchy) PlayerLoop.ActiveChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) {
			Component c = AddRaw(type, true);
			if (inScene && c is MonoBehaviour mb && activeInHierarchy && PlayerLoop.suppress == 0) mb.Activate();
			return c;
		}
		internal Component AddRaw(Type type, bool required) {
			if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) throw new ArgumentException("Cannot add component of type " + type);
			if (type == typeof(RectTransform) || type == typeof(Transform)) { if (type == typeof(RectTransform)) MakeRect(); return tr; }
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			comps.Add(c);
			if (inScene && c is MonoBehaviour mb) PlayerLoop.behaviours.Add(mb);
			// Required components after the component itself, so that two components requiring each other find each other.
			if (required) {
				foreach (RequireComponent rc in type.GetCustomAttributes<RequireComponent>(true))
					foreach (Type rt in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
						if (rt != null && !rt.IsAbstract && GetComponent(rt) == null) {
							if (rt == typeof(RectTransform)) MakeRect(); else AddComponent(rt);
						}
			}
			return c;
		}
		internal void MakeRect() {
			if (tr is RectTransform) return;
			var r = new RectTransform { go = this, parentT = tr.parentT, lpos = tr.lpos, lrot = tr.lrot, lscale = tr.lscale };
			r.children.AddRange(tr.children);
			foreach (Transform ch in r.children) ch.parentT = r;
			if (tr.parentT != null) tr.parentT.children[tr.parentT.children.IndexOf(tr)] = r;
			comps[0] = r;
			tr = r;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) {
			foreach (Component c in comps) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
		public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
		public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(comps.OfType<T>()); }
		public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject g, bool inactive, List<T> list) {
			if (!inactive && !g.activeInHierarchy) return;
			list.AddRange(g.comps.OfType<T>());
			foreach (Transform ch in g.tr.children) Collect(ch.go, inactive, list);
		}
		public T GetComponentInParent<T>(bool includeInactive = false) {
			for (Transform t = tr; t != null; t = t.parentT)
				if (includeInactive || t.go.activeInHierarchy)
					foreach (Component c in t.go.comps) if (c is T r) return r;
			return default;
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false) {
			var list = new List<T>();
			for (Transform t = tr; t != null; t = t.parentT)
				if (includeInactive || t.go.activeInHierarchy) list.AddRange(t.go.comps.OfType<T>());
			return list.ToArray();
		}
	}
}

// Stand-in for UnityEngine.Object (Unity engine): names, Instantiate (deep tree clone), Destroy, "destroyed == null".
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objName;

		public virtual string name { get => objName; set => objName = value; }
		public override string ToString() => (name ?? "") + " (" + GetType().FullName + ")";
		public override bool Equals(object o) => o is Object u ? this == u : o == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();

		internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) {
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);

		public static Object Instantiate(Object original) => Clone(original, null, false, null, default);
		public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false, null, default);
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) => Clone(original, parent, worldPositionStays, null, default);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, null, true, position, rotation);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Clone(original, parent, true, position, rotation);
		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, false, null, default);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false, null, default);
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, worldPositionStays, null, default);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, null, true, position, rotation);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Clone(original, parent, true, position, rotation);

		static Object Clone(Object original, Transform parent, bool stays, Vector3? pos, Quaternion rot) {
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			if (src == null) {
				Object copy = (Object)Serializer.New(original.GetType());
				Serializer.CopyFields(original, copy, map);
				copy.name = original.name + "(Clone)";
				if (copy is ScriptableObject so) PlayerLoop.Send(so, "Awake", "OnEnable");
				return copy;
			}
			PlayerLoop.suppress++;
			GameObject clone;
			try {
				clone = CloneTree(src, map);
				foreach (var kv in map.ToArray())
					if (kv.Key is Component c) Serializer.CopyFields(c, (Component)kv.Value, map);
				clone.name = src.name + "(Clone)";
				if (parent != null) clone.transform.SetParent(parent, stays);
				if (pos.HasValue) { clone.transform.position = pos.Value; clone.transform.rotation = rot; }
			} finally {
				PlayerLoop.suppress--;
			}
			PlayerLoop.Activate(clone);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map) {
			var g = new GameObject(src.name, PlayerLoop.templateDepth == 0, src.transform is RectTransform);
			g.activeSelfF = src.activeSelfF; g.tag = src.tag; g.layer = src.layer;
			map[src] = g;
			map[src.transform] = g.transform;
			foreach (Component c in src.comps)
				if (!(c is Transform)) map[c] = g.AddRaw(c.GetType(), false);
			foreach (Transform ch in src.transform.children)
				CloneTree(ch.gameObject, map).transform.Attach(g.transform, -1);
			return g;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float t) {
			if (IsNull(obj)) return;
			if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted."); return; }
			PlayerLoop.destroys.Add((obj, Time.timeD + t));
		}
		public static void DestroyImmediate(Object obj) => PlayerLoop.DestroyNow(obj, false);
		/// <summary>
		/// This stub leaves the body empty, so the target is not marked in any way. In Unity, this
		/// call keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object =>
			PlayerLoop.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<T>().ToArray();
	}
}

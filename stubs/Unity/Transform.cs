// Stand-in for UnityEngine.Transform / RectTransform (Unity engine): hierarchy, local and world placement.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable {
		[NonSerialized] internal Transform parentT;
		[NonSerialized] internal List<Transform> children = new List<Transform>();
		internal Vector3 lpos;
		internal Quaternion lrot = Quaternion.identity;
		internal Vector3 lscale = Vector3.one;

		public Transform parent { get => parentT; set => SetParent(value, true); }
		public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays) {
			if (p == parentT && !ReferenceEquals(p, null)) return;
			for (Transform t = p; t != null; t = t.parentT) if (t == this) return;
			Vector3 wp = position, ls = lossyScale; Quaternion wr = rotation;
			bool was = go.activeInHierarchy;
			Attach(p, -1);
			if (worldPositionStays) {
				position = wp; rotation = wr;
				Vector3 ps = p != null ? p.lossyScale : Vector3.one;
				lscale = new Vector3(Div(ls.x, ps.x), Div(ls.y, ps.y), Div(ls.z, ps.z));
			}
			if (was != go.activeInHierarchy) PlayerLoop.ActiveChanged(go, !was);
			if (go.inScene && PlayerLoop.suppress == 0) PlayerLoop.SendTree(go, "OnTransformParentChanged");
		}
		static float Div(float a, float b) => b == 0 ? a : a / b;
		internal void Attach(Transform p, int index) {
			parentT?.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Insert(index < 0 ? p.children.Count : index, this);
		}
		public void SetSiblingIndex(int index) {
			// Root transforms keep their order here, but Unity reorders root objects within the
			// scene.
			if (parentT == null) return;
			parentT.children.Remove(this);
			parentT.children.Insert(Math.Clamp(index, 0, parentT.children.Count), this);
		}
		public void SetAsFirstSibling() => SetSiblingIndex(0);
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform next = null;
				foreach (Transform ch in t.children) if (ch.go.name == part) { next = ch; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Vector3 localPosition { get => lpos; set => lpos = value; }
		public Quaternion localRotation { get => lrot; set => lrot = value; }
		public Vector3 localScale { get => lscale; set => lscale = value; }
		public Vector3 position {
			get => parentT == null ? lpos : parentT.TransformPoint(lpos);
			set => lpos = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Quaternion rotation {
			get => parentT == null ? lrot : parentT.rotation * lrot;
			set => lrot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => parentT == null ? lscale : Vector3.Scale(parentT.lossyScale, lscale);
		public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
		public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }

		public Vector3 TransformPoint(Vector3 p) {
			Vector3 l = lpos + lrot * Vector3.Scale(lscale, p);
			return parentT == null ? l : parentT.TransformPoint(l);
		}
		public Vector3 InverseTransformPoint(Vector3 p) {
			if (parentT != null) p = parentT.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(lrot) * (p - lpos);
			return new Vector3(Div(v.x, lscale.x), Div(v.y, lscale.y), Div(v.z, lscale.z));
		}
		public Vector3 TransformDirection(Vector3 d) => rotation * d;

		public void Translate(Vector3 d, Space space = Space.Self) => position += space == Space.Self ? TransformDirection(d) : d;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Rotate(Vector3 euler, Space space = Space.Self) {
			Quaternion q = Quaternion.Euler(euler);
			if (space == Space.Self) lrot = lrot * q; else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void Rotate(Vector3 axis, float angle, Space space = Space.Self) {
			if (space == Space.Self) lrot = lrot * Quaternion.AngleAxis(angle, axis); else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}
		public void LookAt(Vector3 target) => rotation = Quaternion.LookRotation(target - position);
		public void LookAt(Transform target) => LookAt(target.position);
	}

	public class RectTransform : Transform {
		internal Vector2 anchorMinF = new Vector2(0.5f, 0.5f), anchorMaxF = new Vector2(0.5f, 0.5f), pivotF = new Vector2(0.5f, 0.5f), sizeDeltaF = new Vector2(100, 100);
		public Vector2 anchorMin { get => anchorMinF; set => anchorMinF = value; }
		public Vector2 anchorMax { get => anchorMaxF; set => anchorMaxF = value; }
		public Vector2 pivot { get => pivotF; set => pivotF = value; }
		public Vector2 sizeDelta { get => sizeDeltaF; set => sizeDeltaF = value; }
		/// <summary>
		/// This maps straight onto local position and ignores anchors and pivot, but in Unity it is
		/// the pivot's offset from the anchor reference point.
		/// </summary>
		public Vector2 anchoredPosition { get => lpos; set => lpos = new Vector3(value.x, value.y, lpos.z); }
		public Vector2 offsetMin {
			get => anchoredPosition - Vector2.Scale(sizeDeltaF, pivotF);
			set { Vector2 d = value - offsetMin; sizeDeltaF -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivotF); }
		}
		public Vector2 offsetMax {
			get => anchoredPosition + Vector2.Scale(sizeDeltaF, Vector2.one - pivotF);
			set { Vector2 d = value - offsetMax; sizeDeltaF += d; anchoredPosition += Vector2.Scale(d, pivotF); }
		}
		/// <summary>
		/// Size is sizeDelta alone here, but Unity adds the parent's size scaled by anchorMax minus
		/// anchorMin.
		/// </summary>
		public Rect rect => new Rect(-pivotF.x * sizeDeltaF.x, -pivotF.y * sizeDeltaF.y, sizeDeltaF.x, sizeDeltaF.y);
	}
}

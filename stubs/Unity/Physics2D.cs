// Stand-in for UnityEngine 2D physics (Unity engine): bodies keep their values and move by velocity each fixed step;
// casts answer from colliders' simple shapes (circle / axis-aligned box); trigger and collision messages for overlapping pairs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum RigidbodyType2D { Dynamic, Kinematic, Static }
	public enum ForceMode2D { Force, Impulse }
	[Flags] public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePosition = 3, FreezeRotation = 4, FreezeAll = 7 }

	public struct LayerMask {
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		public int value;
		public static implicit operator int(LayerMask m) => m.value;
		public static implicit operator LayerMask(int v) => new LayerMask { value = v };
		public static int NameToLayer(string name) {
			int i = names.IndexOf(name);
			// An unknown, non-empty name is added here as a new layer while fewer than 32 exist,
			// and its new index is returned. Unity returns -1 for a layer name that is not
			// defined.
			if (i < 0 && !string.IsNullOrEmpty(name) && names.Count < 32) { names.Add(name); i = names.Count - 1; }
			return i;
		}
		public static int GetMask(params string[] layerNames) {
			int m = 0;
			foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
			return m;
		}
	}

	public sealed class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity, mass = 1, gravityScale = 1, drag, angularDrag = 0.05f;
		public RigidbodyType2D bodyType;
		public bool simulated = true;
		public RigidbodyConstraints2D constraints;
		[NonSerialized] internal Vector2 force;
		[NonSerialized] internal float torque;
		[NonSerialized] internal Vector2? movePos;
		public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }
		public float rotation { get => transform.eulerAngles.z; set { Vector3 e = transform.eulerAngles; transform.rotation = Quaternion.Euler(e.x, e.y, value); } }
		public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) {
			if (bodyType != RigidbodyType2D.Dynamic) return;
			if (mode == ForceMode2D.Impulse) velocity += f / Mass; else force += f;
		}
		public void AddTorque(float t, ForceMode2D mode = ForceMode2D.Force) {
			if (bodyType != RigidbodyType2D.Dynamic) return;
			if (mode == ForceMode2D.Impulse) angularVelocity += t / Mass * Mathf.Rad2Deg; else torque += t;
		}
		public void MovePosition(Vector2 p) => movePos = p;
		float Mass => Math.Max(mass, 1e-4f);

		/// <summary>
		/// This stub applies only queued force, torque and the position constraints. It ignores
		/// gravity, gravityScale, drag and angularDrag, which Unity applies to every dynamic body
		/// on each fixed step.
		/// </summary>
		internal void Step(float dt) {
			if (!simulated || bodyType == RigidbodyType2D.Static) { force = default; torque = 0; return; }
			velocity += force / Mass * dt;
			angularVelocity += torque / Mass * Mathf.Rad2Deg * dt;
			force = default; torque = 0;
			if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints2D.FreezeRotation) != 0) angularVelocity = 0;
			if (movePos.HasValue) { position = movePos.Value; movePos = null; } else position += velocity * dt;
			if (angularVelocity != 0) rotation += angularVelocity * dt;
		}
	}

	public abstract class Collider2D : Behaviour {
		public bool isTrigger;
		public Vector2 offset;
		public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>(true);
		public Bounds bounds { get { Vector2 c = Center, h = Half; return new Bounds(new Vector3(c.x, c.y, transform.position.z), new Vector3(h.x * 2, h.y * 2, 0)); } }
		internal Vector2 Center => transform.TransformPoint(offset);
		internal Vector2 Scale { get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(s.x), Math.Abs(s.y)); } }
		internal virtual bool Round => false;
		internal virtual float Radius => 0;
		internal abstract Vector2 Half { get; }
		internal bool Live => enabled && !destroyed && go.activeInHierarchy;
	}
	public sealed class BoxCollider2D : Collider2D {
		public Vector2 size = Vector2.one;
		internal override Vector2 Half => Vector2.Scale(size, Scale) / 2;
	}
	public sealed class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
		internal override bool Round => true;
		internal override float Radius => radius * Math.Max(Scale.x, Scale.y);
		internal override Vector2 Half => new Vector2(Radius, Radius);
	}
	public sealed class PolygonCollider2D : Collider2D {
		public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
		/// <summary>
		/// The polygon is treated as an axis-aligned box reaching the farthest absolute x and y of
		/// its points, centred on the offset. Unity tests against the actual polygon.
		/// </summary>
		internal override Vector2 Half {
			get {
				if (points == null || points.Length == 0) return Vector2.zero;
				Vector2 max = Vector2.zero;
				foreach (Vector2 p in points) max = Vector2.Max(max, new Vector2(Math.Abs(p.x), Math.Abs(p.y)));
				return Vector2.Scale(max, Scale);
			}
		}
	}

	public struct ContactPoint2D {
		public Vector2 point, normal, relativeVelocity;
		public Collider2D collider, otherCollider;
		public Rigidbody2D rigidbody => collider?.attachedRigidbody;
	}

	public class Collision2D {
		public Collider2D collider { get; internal set; }
		public Collider2D otherCollider { get; internal set; }
		public Vector2 relativeVelocity { get; internal set; }
		internal ContactPoint2D contact;
		public Rigidbody2D rigidbody => collider.attachedRigidbody;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
		public int GetContacts(ContactPoint2D[] contacts) { if (contacts.Length == 0) return 0; contacts[0] = contact; return 1; }
	}

	public struct RaycastHit2D {
		public Vector2 point, normal, centroid;
		public float distance, fraction;
		public Collider2D collider { get; internal set; }
		public Transform transform => collider?.transform;
		public Rigidbody2D rigidbody => collider?.attachedRigidbody;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents => size / 2;
		public Vector3 min => center - extents;
		public Vector3 max => center + extents;
		public bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
	}

	public static class Physics2D {
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static Vector2 gravity = new Vector2(0, -9.81f);
		public static bool queriesHitTriggers = true;
		internal static readonly HashSet<(Collider2D a, Collider2D b)> contacts = new HashSet<(Collider2D, Collider2D)>();

		static IEnumerable<Collider2D> Colliders() => PlayerLoop.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<Collider2D>().Where(c => c.Live).ToArray();

		/// <summary>
		/// Boxes here are always axis-aligned and ignore the transform's rotation, and a circle's
		/// radius grows with the larger axis of lossyScale. Unity uses the rotated shapes.
		/// </summary>
		internal static bool Overlap(Collider2D a, Collider2D b) {
			Vector2 ca = a.Center, cb = b.Center, d = cb - ca;
			if (a.Round && b.Round) return d.sqrMagnitude <= (a.Radius + b.Radius) * (a.Radius + b.Radius);
			if (a.Round || b.Round) {
				Collider2D c = a.Round ? a : b, box = a.Round ? b : a;
				Vector2 h = box.Half, p = c.Center - box.Center;
				Vector2 q = new Vector2(Mathf.Clamp(p.x, -h.x, h.x), Mathf.Clamp(p.y, -h.y, h.y));
				return (p - q).sqrMagnitude <= c.Radius * c.Radius;
			}
			Vector2 ha = a.Half, hb = b.Half;
			return Math.Abs(d.x) <= ha.x + hb.x && Math.Abs(d.y) <= ha.y + hb.y;
		}
		/// <summary>
		/// The contact point is the midpoint between the two centres, not a point on the touching
		/// surfaces as Unity reports.
		/// </summary>
		internal static Vector2 ContactPoint(Collider2D a, Collider2D b) => (a.Center + b.Center) / 2;

		/// <summary>
		/// Overlapping colliders are only reported through messages here. Non-trigger pairs are
		/// never pushed apart, and their velocities are never changed, whereas Unity resolves such
		/// collisions.
		/// </summary>
		internal static void Step(float dt) {
			foreach (Rigidbody2D rb in PlayerLoop.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<Rigidbody2D>().ToArray()) rb.Step(dt);
			Collider2D[] all = Colliders().ToArray();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++) {
					Collider2D a = all[i], b = all[j];
					Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if (ra == null && rb == null || ra == rb) continue;
					if (Overlap(a, b)) now.Add((a, b));
				}
			var old = contacts.ToArray();
			contacts.Clear();
			contacts.UnionWith(now);
			foreach (var p in now) Notify(p.Item1, p.Item2, old.Contains(p) ? "Stay" : "Enter");
			foreach (var p in old) if (!now.Contains(p)) Notify(p.a, p.b, "Exit");
		}

		static void Notify(Collider2D a, Collider2D b, string phase) {
			bool trigger = a.isTrigger || b.isTrigger;
			Deliver(a, b, phase, trigger);
			Deliver(b, a, phase, trigger);
		}
		static void Deliver(Collider2D self, Collider2D other, string phase, bool trigger) {
			if (self.destroyed || other.destroyed) return;
			object arg = other;
			if (!trigger) {
				Vector2 va = self.attachedRigidbody?.velocity ?? Vector2.zero, vb = other.attachedRigidbody?.velocity ?? Vector2.zero;
				var cp = new ContactPoint2D { collider = other, otherCollider = self, point = ContactPoint(self, other), normal = (self.Center - other.Center).normalized, relativeVelocity = vb - va };
				arg = new Collision2D { collider = other, otherCollider = self, relativeVelocity = vb - va, contact = cp };
			}
			string msg = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
			var targets = self.gameObject.comps.OfType<MonoBehaviour>().ToList();
			Rigidbody2D body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject) targets.AddRange(body.gameObject.comps.OfType<MonoBehaviour>());
			foreach (MonoBehaviour mb in targets)
				if (mb.awoken && !mb.destroyed && mb.gameObject.activeInHierarchy) PlayerLoop.SendArgs(mb, msg, new[] { arg });
		}

		static bool Pass(Collider2D c, int mask, float minDepth, float maxDepth) {
			float z = c.transform.position.z;
			return (mask & (1 << c.gameObject.layer)) != 0 && (queriesHitTriggers || !c.isTrigger) && z >= minDepth && z <= maxDepth;
		}
		// Ray against a collider's shape grown by 'grow' (half extents of a cast box); null when missed.
		static RaycastHit2D? Cast(Collider2D c, Vector2 o, Vector2 dir, float dist, Vector2 grow) {
			Vector2 ctr = c.Center;
			if (c.Round && grow == Vector2.zero) {
				float r = c.Radius;
				Vector2 m = o - ctr;
				float b = Vector2.Dot(m, dir), cc = m.sqrMagnitude - r * r;
				if (cc <= 0) return Hit(c, o, -dir, 0, dist);
				if (b > 0) return null;
				float disc = b * b - cc;
				if (disc < 0) return null;
				float t = -b - MathF.Sqrt(disc);
				Vector2 p = o + dir * t;
				return t <= dist ? Hit(c, p, (p - ctr).normalized, t, dist) : null;
			}
			Vector2 h = c.Half + grow, lo = ctr - h, hi = ctr + h;
			if (o.x >= lo.x && o.x <= hi.x && o.y >= lo.y && o.y <= hi.y) return Hit(c, o, -dir, 0, dist);
			float tmin = 0, tmax = dist;
			Vector2 n = Vector2.zero;
			for (int i = 0; i < 2; i++) {
				if (Math.Abs(dir[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return null; continue; }
				float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
				Vector2 fn = Vector2.zero; fn[i] = -1;
				if (t1 > t2) { (t1, t2) = (t2, t1); fn[i] = 1; }
				if (t1 > tmin) { tmin = t1; n = fn; }
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return null;
			}
			return Hit(c, o + dir * tmin, n, tmin, dist);
		}
		static RaycastHit2D Hit(Collider2D c, Vector2 p, Vector2 n, float t, float dist) =>
			new RaycastHit2D { collider = c, point = p, normal = n, distance = t, fraction = float.IsInfinity(dist) ? 0 : t / Math.Max(dist, 1e-6f), centroid = p };

		static List<RaycastHit2D> All(Vector2 o, Vector2 dir, float dist, int mask, float minDepth, float maxDepth, Vector2 grow) {
			var hits = new List<RaycastHit2D>();
			if (dir.sqrMagnitude < 1e-12f) return hits;
			dir = dir.normalized;
			foreach (Collider2D c in Colliders())
				if (Pass(c, mask, minDepth, maxDepth) && Cast(c, o, dir, dist, grow) is RaycastHit2D h) hits.Add(h);
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits;
		}
		static int Fill(List<RaycastHit2D> hits, RaycastHit2D[] results) {
			int n = Math.Min(hits.Count, results.Length);
			for (int i = 0; i < n; i++) results[i] = hits[i];
			return n;
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) =>
			All(origin, direction, distance, layerMask, minDepth, maxDepth, Vector2.zero).FirstOrDefault();
		public static int RaycastNonAlloc(Vector2 origin, Vector2 direction, RaycastHit2D[] results, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) =>
			Fill(All(origin, direction, distance, layerMask, minDepth, maxDepth, Vector2.zero), results);
		/// <summary>
		/// The angle argument is ignored, so the cast box stays axis-aligned. Unity rotates the box
		/// by that angle.
		/// </summary>
		public static int BoxCastNonAlloc(Vector2 origin, Vector2 size, float angle, Vector2 direction, RaycastHit2D[] results, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) =>
			Fill(All(origin, direction, distance, layerMask, minDepth, maxDepth, size / 2), results);
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	/// <summary>
	/// The joints and ConstantForce2D in this stub only hold their fields. Nothing reads them
	/// during a step, so they neither constrain bodies nor apply force, unlike Unity.
	/// </summary>
	public abstract class Joint2D : Behaviour {
		public Rigidbody2D connectedBody;
		public Rigidbody2D attachedRigidbody => GetComponent<Rigidbody2D>();
	}
	public abstract class AnchoredJoint2D : Joint2D {
		public Vector2 anchor, connectedAnchor;
		public bool autoConfigureConnectedAnchor = true;
	}
	public sealed class SpringJoint2D : AnchoredJoint2D {
		public float distance = 1, dampingRatio, frequency = 1;
		public bool autoConfigureDistance = true;
	}
	public sealed class DistanceJoint2D : AnchoredJoint2D {
		public float distance = 1;
		public bool autoConfigureDistance = true;
	}
	public struct JointSuspension2D {
		public float dampingRatio, frequency, angle;
	}
	public sealed class WheelJoint2D : AnchoredJoint2D {
		public JointSuspension2D suspension = new JointSuspension2D { dampingRatio = 0.7f, frequency = 2, angle = 90 };
	}
	public sealed class ConstantForce2D : Behaviour {
		public Vector2 force;
		public float torque;
	}
}

// Stand-in for Unity rendering and audio components (Unity engine): Camera (plain orthographic model), renderers,
// particles and audio keep their values; nothing is drawn or heard.
using System;

namespace UnityEngine {
	public sealed class Camera : Behaviour {
		public bool orthographic = true;
		public float orthographicSize = 5, fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000, depth;
		public static Camera main {
			get {
				// This returns any active, enabled camera whatever its tag, and makes a new one
				// when none exists, but Unity needs the MainCamera tag and otherwise returns null.
				foreach (GameObject g in PlayerLoop.scene)
					if (g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
				var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
				cam.transform.position = new Vector3(0, 0, -10);
				return cam;
			}
		}
		public float aspect => (float)Screen.width / Screen.height;
		public Vector3 WorldToViewportPoint(Vector3 w) {
			Vector3 p = transform.position;
			// This is always an orthographic projection that ignores camera rotation, the
			// orthographic flag and fieldOfView, unlike Unity.
			return new Vector3(((w.x - p.x) / (orthographicSize * aspect) + 1) / 2, ((w.y - p.y) / orthographicSize + 1) / 2, w.z - p.z);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder, sortingLayerID;
		public string sortingLayerName = "Default";
		public Material sharedMaterial;
		public Material material { get => sharedMaterial ??= new Material(); set => sharedMaterial = value; }
		/// <summary>
		/// Here this only checks enabled and active, but in Unity isVisible means some camera sees
		/// the renderer.
		/// </summary>
		public bool isVisible => enabled && gameObject.activeInHierarchy;
		/// <summary>
		/// This is a zero-size box at the transform, unlike Unity's real extents.
		/// </summary>
		public Bounds bounds => new Bounds(transform.position, Vector3.zero);
		/// <summary>
		/// The block calls do nothing here, but Unity stores and copies the block's values.
		/// </summary>
		public void SetPropertyBlock(MaterialPropertyBlock block) { }
		public void GetPropertyBlock(MaterialPropertyBlock block) { }
	}
	public sealed class MaterialPropertyBlock {
		public void SetFloat(string name, float value) { }
		public void SetFloat(int id, float value) { }
		public void SetColor(string name, Color value) { }
		public void SetColor(int id, Color value) { }
		public void SetTexture(string name, Texture value) { }
		public void Clear() { }
	}
	public sealed class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX;
		public Vector2 size = Vector2.one;
	}
	public sealed class MeshRenderer : Renderer { }
	public sealed class LineRenderer : Renderer {
		Vector3[] positions = new Vector3[0];
		public float startWidth = 1, endWidth = 1, widthMultiplier = 1;
		public Color endColor = Color.white;
		public bool loop;
		public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }
		public void SetPosition(int index, Vector3 p) => positions[index] = p;
		public Vector3 GetPosition(int index) => positions[index];
	}
	public sealed class TrailRenderer : Renderer {
		public float time = 5, startWidth = 1, endWidth = 1;
		public void Clear() { }
	}
	public sealed class ParticleSystemRenderer : Renderer { }

	public sealed class ParticleSystem : Component {
		[Serializable]
		public struct MinMaxCurve {
			public float constantMin, constantMax;
			public MinMaxCurve(float constant) { constantMin = constantMax = constant; }
			public MinMaxCurve(float min, float max) { constantMin = min; constantMax = max; }
			public float constant { get => constantMax; set => constantMin = constantMax = value; }
			public static implicit operator MinMaxCurve(float v) => new MinMaxCurve(v);
		}
		[Serializable]
		public struct Burst {
			public float time;
			public MinMaxCurve count;
		}
		[Serializable]
		internal class Data {
			public float duration = 5, rateMultiplier = 1;
			public bool loop = true, playOnAwake = true, emission = true, velocityEnabled;
			public MinMaxCurve startLifetime = 5, startSpeed = 5, rateOverTime = 10, velX, velY, velZ;
			public Burst[] bursts = new Burst[0];
			public Vector3 shapeRotation;
		}
		internal Data data = new Data();
		[NonSerialized] bool playing, paused, started;
		[NonSerialized] double playAt;

		public struct MainModule {
			internal Data d;
			public float duration { get => d.duration; set => d.duration = value; }
			public bool loop { get => d.loop; set => d.loop = value; }
			public bool playOnAwake { get => d.playOnAwake; set => d.playOnAwake = value; }
			public MinMaxCurve startLifetime { get => d.startLifetime; set => d.startLifetime = value; }
			public MinMaxCurve startSpeed { get => d.startSpeed; set => d.startSpeed = value; }
		}
		public struct EmissionModule {
			internal Data d;
			public bool enabled { get => d.emission; set => d.emission = value; }
			public MinMaxCurve rateOverTime { get => d.rateOverTime; set => d.rateOverTime = value; }
			public float rateOverTimeMultiplier { get => d.rateMultiplier; set => d.rateMultiplier = value; }
			public int burstCount { get => d.bursts.Length; set => Array.Resize(ref d.bursts, value); }
			public Burst GetBurst(int i) => d.bursts[i];
			public void SetBurst(int i, Burst b) => d.bursts[i] = b;
		}
		public struct ShapeModule {
			internal Data d;
			public Vector3 rotation { get => d.shapeRotation; set => d.shapeRotation = value; }
		}
		public struct VelocityOverLifetimeModule {
			internal Data d;
			public bool enabled { get => d.velocityEnabled; set => d.velocityEnabled = value; }
			public MinMaxCurve x { get => d.velX; set => d.velX = value; }
			public MinMaxCurve y { get => d.velY; set => d.velY = value; }
			public MinMaxCurve z { get => d.velZ; set => d.velZ = value; }
		}
		public MainModule main => new MainModule { d = data };
		public EmissionModule emission => new EmissionModule { d = data };
		public ShapeModule shape => new ShapeModule { d = data };
		public VelocityOverLifetimeModule velocityOverLifetime => new VelocityOverLifetimeModule { d = data };

		/// <summary>
		/// Play on awake starts at the first isPlaying query here, not at Awake as in Unity.
		/// </summary>
		void AutoPlay() { if (!started) { started = true; if (data.playOnAwake && gameObject.activeInHierarchy) { playing = true; playAt = Time.timeD; } } }
		public bool isPlaying {
			get {
				AutoPlay();
				if (playing && !data.loop && Time.timeD > playAt + data.duration + data.startLifetime.constantMax) playing = false;
				return playing && !paused;
			}
		}
		public void Play(bool withChildren = true) { Each(withChildren, p => { p.started = p.playing = true; p.paused = false; p.playAt = Time.timeD; }); }
		public void Stop(bool withChildren = true) { Each(withChildren, p => { p.started = true; p.playing = p.paused = false; }); }
		public void Pause(bool withChildren = true) { Each(withChildren, p => p.paused = true); }
		public void Clear(bool withChildren = true) { }
		void Each(bool children, Action<ParticleSystem> a) {
			if (!children) { a(this); return; }
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) a(p);
		}
	}

	public sealed class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1, pitch = 1, spatialBlend;
		public bool loop, mute, playOnAwake = true, bypassEffects;
		[NonSerialized] bool playing, paused;
		[NonSerialized] double startAt;
		/// <summary>
		/// Pitch is ignored and time keeps rising past the clip length when looping, but Unity
		/// scales by pitch and wraps time. playOnAwake never starts playback here.
		/// </summary>
		public float time => playing ? (float)(Time.timeD - startAt) : 0;
		public bool isPlaying {
			get {
				if (playing && !loop && (clip == null || Time.timeD - startAt >= clip.length)) playing = false;
				return playing && !paused;
			}
		}
		public void Play() { playing = true; paused = false; startAt = Time.timeD; }
		public void Stop() { playing = paused = false; }
		public void Pause() { paused = true; }
		public void UnPause() { paused = false; }
	}
	public sealed class AudioListener : Behaviour {
		public static float volume = 1;
		public static bool pause;
	}
}

namespace UnityEngine.Rendering {
	public sealed class SortingGroup : Behaviour {
		public int sortingOrder, sortingLayerID;
		public string sortingLayerName = "Default";
	}
}

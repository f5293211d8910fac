// Stand-in for Unity asset types (Unity engine): TextAsset, Sprite, textures, Material, Shader, AudioClip: plain holders, nothing is drawn or played.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine {
	public class TextAsset : Object {
		readonly byte[] data;
		public TextAsset() : this("") { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
		internal TextAsset(byte[] bytes) { data = bytes; }
		public string text => Encoding.UTF8.GetString(data);
		public byte[] bytes => data;
		public override string ToString() => text;
	}

	public class Texture : Object {
		public int width { get; set; } = 1;
		public int height { get; set; } = 1;
	}
	public class Texture2D : Texture {
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object {
		public Texture2D texture { get; set; } = new Texture2D();
		public Rect rect { get; set; } = new Rect(0, 0, 100, 100);
		/// <summary>
		/// The pivot is dropped.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
	}

	public class Shader : Object {
		static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		/// <summary>
		/// Always gives a new Shader of that name, where Unity gives null for a shader it can't
		/// find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
		public static int PropertyToID(string name) => ids.TryGetValue(name, out int id) ? id : ids[name] = ids.Count + 1;
	}

	public class Material : Object {
		internal Dictionary<int, float> floats = new Dictionary<int, float>();
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; name = source.name; floats = new Dictionary<int, float>(source.floats); }
		/// <summary>
		/// Every property counts as present and SetColor stores nothing, unlike Unity.
		/// </summary>
		public bool HasProperty(string name) => true;
		public bool HasProperty(int id) => true;
		public float GetFloat(string name) => GetFloat(Shader.PropertyToID(name));
		public float GetFloat(int id) => floats.TryGetValue(id, out float v) ? v : 0;
		public void SetFloat(string name, float value) => SetFloat(Shader.PropertyToID(name), value);
		public void SetFloat(int id, float value) => floats[id] = value;
		public void SetColor(string name, Color value) { }
		public void SetColor(int id, Color value) { }
	}

	public class AudioClip : Object {
		public float length { get; set; }
	}
}

// Stand-in for UnityEngine.Resources (Unity engine): loads JSON data assets, prefab JSON trees and text files; missing paths give blank placeholders.
// Root: env UNITY_RESOURCES_PATH, else <AppContext.BaseDirectory>/Resources.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace UnityEngine {
	public static class Resources {
		static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();
		static readonly string[] textExt = { ".txt", ".csv", ".json", ".bytes" };

		internal static string Root => Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH") is string p && p.Length > 0 ? p : Path.Combine(AppContext.BaseDirectory, "Resources");
		internal static void Unload() => cache.Clear();

		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path) => Load(path, typeof(Object));
		public static Object Load(string path, Type type) {
			if (path == null) return null;
			path = path.Replace('\\', '/').Trim('/');
			string file = Path.Combine(Root, path);
			bool comp = typeof(Component).IsAssignableFrom(type);
			if (type == typeof(Object)) {
				if (File.Exists(file + ".prefab.json")) type = typeof(GameObject);
				else if (File.Exists(file + ".json") && JObject.Parse(File.ReadAllText(file + ".json"))["$type"] is JToken jt) type = Serializer.FindType((string)jt) ?? typeof(TextAsset);
				else type = File.Exists(file + ".json") || File.Exists(file + ".txt") ? typeof(TextAsset) : typeof(GameObject);
			}
			Type kind = comp ? typeof(GameObject) : type;
			if (!cache.TryGetValue((path, kind), out Object asset) || asset == null) {
				asset = Make(path, file, kind, comp ? type : null);
				if (asset == null) return null;
				asset.name ??= Path.GetFileName(path);
				cache[(path, kind)] = asset;
			}
			if (!comp) return asset;
			var g = (GameObject)asset;
			// If the prefab lacks the component type, it is added here, but Unity returns null
			// instead.
			return g.GetComponent(type) ?? g.AddRaw(type, true);
		}

		static Object Make(string path, string file, Type type, Type component) {
			// Missing files give a blank GameObject, an empty TextAsset or a default asset here,
			// but Unity's Resources.Load returns null.
			if (type == typeof(GameObject)) {
				if (File.Exists(file + ".prefab.json")) return Prefab.Load(JObject.Parse(File.ReadAllText(file + ".prefab.json")));
				PlayerLoop.templateDepth++;
				try {
					var g = new GameObject(Path.GetFileName(path));
					if (component != null) g.AddRaw(component, true);
					return g;
				} finally {
					PlayerLoop.templateDepth--;
				}
			}
			if (type == typeof(TextAsset)) {
				foreach (string ext in textExt)
					if (File.Exists(file + ext)) return new TextAsset(File.ReadAllBytes(file + ext));
				return new TextAsset("");
			}
			JObject json = File.Exists(file + ".json") ? JObject.Parse(File.ReadAllText(file + ".json")) : null;
			if (json?["$type"] != null) type = Serializer.FindType((string)json["$type"], type) ?? type;
			if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
			var asset = (Object)Serializer.New(type);
			if (json != null) Serializer.Fill(asset, json, null);
			asset.name = Path.GetFileName(path);
			if (asset is ScriptableObject) PlayerLoop.Send(asset, "Awake", "OnEnable");
			return asset;
		}
	}

	// Builds a prefab template (not in the scene) from the prefab JSON format.
	internal static class Prefab {
		internal static GameObject Load(JObject json) {
			var pending = new List<(Component, JObject)>();
			PlayerLoop.templateDepth++;
			try {
				GameObject root = Node(json, null, pending);
				foreach (var (c, fields) in pending) Serializer.Fill(c, fields, root);
				return root;
			} finally {
				PlayerLoop.templateDepth--;
			}
		}

		static bool NeedsRect(Type t) => t != null && (t == typeof(RectTransform) || t.Namespace == "UnityEngine.UI" || t.Namespace == "TMPro"
			|| typeof(EventSystems.UIBehaviour).IsAssignableFrom(t) || t == typeof(Canvas) || t == typeof(CanvasGroup));

		static GameObject Node(JObject n, Transform parent, List<(Component, JObject)> pending) {
			var types = new List<(Type, JObject)>();
			if (n["components"] is JArray comps)
				foreach (JObject c in comps) {
					Type t = Serializer.FindType((string)c["type"], typeof(Component));
					if (t == null) Debug.LogWarning("Prefab: unknown component type " + c["type"]);
					else types.Add((t, (JObject)c));
				}
			bool rect = (bool?)n["rect"] == true || types.Exists(x => NeedsRect(x.Item1));
			var g = new GameObject((string)n["name"] ?? "GameObject", false, rect);
			g.activeSelfF = (bool?)n["active"] ?? true;
			g.tag = (string)n["tag"] ?? "Untagged";
			g.layer = n["layer"]?.Type == JTokenType.String ? LayerMask.NameToLayer((string)n["layer"]) : (int?)n["layer"] ?? 0;
			Transform tr = g.transform;
			if (parent != null) tr.Attach(parent, -1);
			if (n["position"] != null) tr.lpos = (Vector3)Serializer.Read(n["position"], typeof(Vector3), null);
			if (n["rotation"] != null) tr.lrot = Quaternion.Euler((Vector3)Serializer.Read(n["rotation"], typeof(Vector3), null));
			if (n["scale"] != null) tr.lscale = (Vector3)Serializer.Read(n["scale"], typeof(Vector3), null);
			var made = new HashSet<Component>();
			foreach (var (t, c) in types) {
				Component comp = g.GetComponent(t) is Component ex && !made.Contains(ex) ? ex : g.AddRaw(t, true);
				made.Add(comp);
				if (c["enabled"] != null) {
					if (comp is Behaviour b) b.enabledF = (bool)c["enabled"];
					else if (comp is Renderer r) r.enabled = (bool)c["enabled"];
				}
				if (c["fields"] is JObject f) pending.Add((comp, f));
			}
			if (n["children"] is JArray children)
				foreach (JObject ch in children) Node(ch, tr, pending);
			return g;
		}
	}
}

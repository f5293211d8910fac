// Stand-in for Unity's serialization (Unity engine): which fields are serialized, deep copy for Instantiate, JSON data/prefab reading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using UnityEngine.Events;
using UnityEngine.Serialization;

namespace UnityEngine {
	/// <summary>
	/// Decides which fields count as serialized and caches them per type: public, [SerializeField]
	/// or Odin-marked fields, plus every field of engine and plugin types, but never readonly,
	/// [NonSerialized] or delegate fields. CopyFields clones those fields for Instantiate, and the
	/// map redirects engine objects so references inside the copied tree point at the copies. Skip
	/// marks a value to leave as the clone's constructor set it. Fill and Read build objects from
	/// JSON, where a string or a {"ref"}/{"asset"} object names an engine object that Ref resolves
	/// against the prefab root, or that Resources.Load finds otherwise.
	/// </summary>
	internal static class Serializer {
		static readonly object Skip = new object();
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

		internal static bool Builtin(Type t) {
			string ns = t.Namespace ?? "";
			return ns.StartsWith("UnityEngine") || ns == "TMPro" || ns.StartsWith("DG.") || ns.StartsWith("Spine") || ns.StartsWith("Sirenix");
		}

		internal static object New(Type t) {
			if (t.IsValueType) return Activator.CreateInstance(t);
			try {
				return Activator.CreateInstance(t, true);
			} catch (MissingMethodException) {
				return RuntimeHelpers.GetUninitializedObject(t);
			}
		}

		internal static FieldInfo[] Fields(Type type) {
			if (fieldCache.TryGetValue(type, out FieldInfo[] r)) return r;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (Builtin(t) || f.IsPublic || f.IsDefined(typeof(SerializeField))
						|| f.GetCustomAttributes().Any(a => a.GetType().Name == "OdinSerializeAttribute")) list.Add(f);
				}
			return fieldCache[type] = list.ToArray();
		}

		internal static Type FindType(string name, Type baseType = null) {
			if (string.IsNullOrEmpty(name)) return null;
			baseType ??= typeof(object);
			if (typeCache.TryGetValue(name + "|" + baseType.FullName, out Type r)) return r;
			var asms = AppDomain.CurrentDomain.GetAssemblies().OrderBy(a => a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft") || a.FullName.StartsWith("netstandard")).ToArray();
			r = asms.Select(a => a.GetType(name)).FirstOrDefault(t => t != null && baseType.IsAssignableFrom(t));
			if (r == null) {
				foreach (Assembly a in asms) {
					Type[] types;
					try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
					r = types.FirstOrDefault(t => (t.Name == name || t.FullName.Replace('+', '.') == name) && baseType.IsAssignableFrom(t));
					if (r != null) break;
				}
			}
			return typeCache[name + "|" + baseType.FullName] = r;
		}

		// ---- deep copy (Instantiate): serialized fields only, references inside the cloned tree remapped
		internal static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth = 0) {
			foreach (FieldInfo f in Fields(src.GetType())) {
				object v = Copy(f.GetValue(src), map, depth);
				if (v != Skip) f.SetValue(dst, v);
			}
		}
		static object Copy(object v, Dictionary<object, object> map, int depth) {
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out object m) ? m : o;
			Type t = v.GetType();
			// Value types are copied as they are, except the game's own structs: their object references are remapped too.
			if (v is string || t.IsValueType && (t.IsPrimitive || t.IsEnum || Builtin(t) || (t.Namespace ?? "").StartsWith("System"))) return v;
			if (depth > 10) return Skip;
			if (!Storable(t)) return Skip;
			if (v is Array a) {
				if (a.Rank > 1) return a.Clone();
				var r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) { object e = Copy(a.GetValue(i), map, depth + 1); if (e != Skip) r.SetValue(e, i); }
				return r;
			}
			if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Dictionary<,>))) {
				var r = Activator.CreateInstance(t);
				if (v is IDictionary d) {
					foreach (DictionaryEntry e in d) ((IDictionary)r)[Copy(e.Key, map, depth + 1)] = Copy(e.Value, map, depth + 1);
				} else foreach (object e in (IList)v) { object c = Copy(e, map, depth + 1); ((IList)r).Add(c == Skip ? null : c); }
				return r;
			}
			object n = New(t);
			CopyFields(v, n, map, depth + 1);
			return n;
		}

		// Unity (with Odin) keeps values of these types; anything else stays as the clone's constructor left it.
		static bool Storable(Type t) {
			if (t.IsArray) return Storable(t.GetElementType());
			if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
				return t.GetGenericArguments().All(Storable);
			return t.IsValueType || t == typeof(string) || t.IsInterface || t.IsAbstract || typeof(Object).IsAssignableFrom(t)
				|| !(t.Namespace ?? "").StartsWith("System") && t.IsDefined(typeof(SerializableAttribute), false);
		}

		// ---- JSON reading (data assets and prefabs); root = the prefab root that {"ref": path} resolves against
		internal static object Fill(object target, JObject json, GameObject root) {
			Type t = target.GetType();
			foreach (JProperty p in json.Properties()) {
				if (p.Name == "$type") continue;
				FieldInfo f = Fields(t).FirstOrDefault(x => x.Name == p.Name)
					?? Fields(t).FirstOrDefault(x => x.GetCustomAttributes<FormerlySerializedAsAttribute>().Any(a => a.oldName == p.Name));
				try {
					if (f != null) {
						object v = Read(p.Value, f.FieldType, root);
						if (v != Skip) f.SetValue(target, v);
					} else if (Builtin(t) && t.GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public) is PropertyInfo pi && pi.CanWrite) {
						object v = Read(p.Value, pi.PropertyType, root);
						if (v != Skip) pi.SetValue(target, v);
					}
				} catch (Exception e) {
					Debug.LogWarning($"Cannot read '{p.Name}' of {t.Name}: {e.Message}");
				}
			}
			return target;
		}

		internal static object Read(JToken tok, Type t, GameObject root) {
			if (tok == null || tok.Type == JTokenType.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (Nullable.GetUnderlyingType(t) is Type nt) t = nt;
			JObject obj = tok as JObject;
			bool unityRef = tok.Type == JTokenType.String || obj != null && (obj["ref"] != null || obj["asset"] != null);
			if (unityRef && (typeof(Object).IsAssignableFrom(t) || t.IsInterface && obj != null)) {
				if (obj?["ref"] != null) return Ref(root, (string)obj["ref"], (string)obj["component"], t);
				return Resources.Load((string)(obj?["asset"] ?? tok), t);
			}
			if (typeof(UnityEventBase).IsAssignableFrom(t)) return ReadEvent(obj, t, root);
			if (t.IsEnum) {
				if (tok.Type == JTokenType.String) return Enum.Parse(t, (string)tok, true);
				return Enum.ToObject(t, tok.Value<long>());
			}
			if (t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(object) && !(tok is JContainer)) return tok.ToObject(t);
			if (tok is JArray arr) {
				if (t == typeof(AnimationCurve)) return new AnimationCurve((Keyframe[])Read(arr, typeof(Keyframe[]), root));
				if (t.IsArray && t.GetArrayRank() == 2) {
					int cols = arr.Max(x => x is JArray row ? row.Count : 0);
					var r = Array.CreateInstance(t.GetElementType(), arr.Count, cols);
					for (int i = 0; i < arr.Count; i++)
						for (int j = 0; j < ((JArray)arr[i]).Count; j++) r.SetValue(Read(arr[i][j], t.GetElementType(), root), i, j);
					return r;
				}
				if (t.IsArray) {
					var r = Array.CreateInstance(t.GetElementType(), arr.Count);
					for (int i = 0; i < arr.Count; i++) r.SetValue(Read(arr[i], t.GetElementType(), root), i);
					return r;
				}
				if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType) {
					var r = (IList)Activator.CreateInstance(t);
					foreach (JToken e in arr) r.Add(Read(e, t.GetGenericArguments()[0], root));
					return r;
				}
				if (typeof(IDictionary).IsAssignableFrom(t) && t.IsGenericType) {
					var r = (IDictionary)Activator.CreateInstance(t);
					Type[] ga = t.GetGenericArguments();
					foreach (JToken e in arr) r[Read(e["key"] ?? e["Key"], ga[0], root)] = Read(e["value"] ?? e["Value"], ga[1], root);
					return r;
				}
				if (t.IsValueType && Builtin(t)) {
					float[] v = arr.Select(x => (float)x).ToArray();
					if (t == typeof(Quaternion) && v.Length == 3) return Quaternion.Euler(v[0], v[1], v[2]);
					object r = Activator.CreateInstance(t);
					if (t == typeof(Color)) r = Color.white;
					FieldInfo[] fs = t.GetFields(BindingFlags.Instance | BindingFlags.Public);
					for (int i = 0; i < fs.Length && i < v.Length; i++) fs[i].SetValue(r, Convert.ChangeType(v[i], fs[i].FieldType));
					return r;
				}
			}
			if (obj != null) {
				if (typeof(IDictionary).IsAssignableFrom(t) && t.IsGenericType) {
					var r = (IDictionary)Activator.CreateInstance(t);
					Type[] ga = t.GetGenericArguments();
					foreach (JProperty p in obj.Properties()) r[Read(new JValue(p.Name), ga[0], root)] = Read(p.Value, ga[1], root);
					return r;
				}
				Type ct = obj["$type"] != null ? FindType((string)obj["$type"], t) ?? t : t;
				if (ct.IsAbstract || ct.IsInterface) return null;
				if (typeof(Object).IsAssignableFrom(ct)) return Skip;
				return Fill(New(ct), obj, root);
			}
			if (t == typeof(Color) && tok.Type == JTokenType.String && ((string)tok).StartsWith("#")) {
				string h = ((string)tok).Substring(1);
				uint v = Convert.ToUInt32(h.Length == 6 ? h + "FF" : h, 16);
				return new Color((v >> 24) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
			}
			if (t.IsValueType && !t.IsPrimitive && tok.Type == JTokenType.String) return Skip;
			if (t.IsValueType && tok is JValue jv && (jv.Type == JTokenType.Integer || jv.Type == JTokenType.Float) && !t.IsPrimitive) return Skip;
			return tok.ToObject(t);
		}

		internal static Object Ref(GameObject root, string path, string component, Type t) {
			if (root == null) return null;
			Transform tr = string.IsNullOrEmpty(path) ? root.transform : root.transform.Find(path);
			if (tr == null) { Debug.LogWarning($"Prefab '{root.name}': no object at '{path}'"); return null; }
			GameObject g = tr.gameObject;
			if (component != null) return FindType(component, typeof(Component)) is Type ct ? g.GetComponent(ct) : null;
			if (t == typeof(GameObject) || t == typeof(Object)) return g;
			return g.GetComponent(t);
		}

		static object ReadEvent(JObject obj, Type t, GameObject root) {
			var ev = (UnityEventBase)New(t);
			if (obj?["calls"] is JArray calls)
				foreach (JToken c in calls) {
					Transform tr = root == null ? null : string.IsNullOrEmpty((string)c["target"]) ? root.transform : root.transform.Find((string)c["target"]);
					if (tr == null) continue;
					Object target = c["component"] != null ? (FindType((string)c["component"], typeof(Component)) is Type ct ? tr.gameObject.GetComponent(ct) : null) : tr.gameObject;
					if (target == null) continue;
					var call = new PersistentCall { target = target, method = (string)c["method"] };
					MethodInfo m = PersistentCall.Find(target.GetType(), call.method);
					if (c["arg"] != null && m != null && m.GetParameters().Length == 1) call.arg = Read(c["arg"], m.GetParameters()[0].ParameterType, root);
					ev.calls.Add(call);
				}
			return ev;
		}
	}
}

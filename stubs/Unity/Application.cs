// Stand-in for UnityEngine.Application / Screen / PlayerPrefs / Random and their enums (Unity engine).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine {
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage {
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French,
		German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
		Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}

	public static class Application {
		/// <summary>
		/// A writable field that internetReachability returns; in Unity the value comes from the
		/// device.
		/// </summary>
		public static NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static NetworkReachability internetReachability => reachability;
		public static bool isPlaying => true;
		public static string persistentDataPath => Path.GetFullPath(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") is string p && p.Length > 0 ? p : "./persistent");
		public static event Action<string, string, LogType> logMessageReceived;
		internal static void Raise(string text, string stack, LogType type) => logMessageReceived?.Invoke(text, stack, type);
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
		/// <summary>
		/// Only logs and sets PlayerLoop.QuitRequested, where Unity's player closes.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); PlayerLoop.QuitRequested = true; }
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1080 by 1920 and writable, where Unity reports the device's screen.
		/// </summary>
		public static int width = 1080, height = 1920;
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs;
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		internal static void Unload() { prefs = null; }
		static Dictionary<string, object> Prefs {
			get {
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (var kv in JObject.Parse(File.ReadAllText(FilePath)))
						prefs[kv.Key] = kv.Value.Type == JTokenType.Integer ? (object)kv.Value.Value<int>() : kv.Value.Type == JTokenType.Float ? kv.Value.Value<float>() : (object)kv.Value.ToString();
				return prefs;
			}
		}
		/// <summary>
		/// Every set rewrites the whole JSON file, where Unity writes on Save or on quit.
		/// </summary>
		static void Set(string key, object value) { Prefs[key] = value; Save(); }
		public static void Save() {
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonConvert.SerializeObject(Prefs, Formatting.Indented));
		}
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value ?? "");
		public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
	}

	public static class Random {
		/// <summary>
		/// Seeded with 0, so each run draws the same numbers until InitState; Unity seeds at
		/// random.
		/// </summary>
		static System.Random rng = new System.Random(0);
		public static void InitState(int seed) { rng = new System.Random(seed); }
		public static float value => (float)rng.NextDouble();
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static Vector2 insideUnitCircle {
			get { float a = value * Mathf.PI * 2, r = MathF.Sqrt(value); return new Vector2(MathF.Cos(a) * r, MathF.Sin(a) * r); }
		}
	}
}

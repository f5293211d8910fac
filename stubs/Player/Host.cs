// The host example (stands in for the Unity player running the game's scene): builds the scene's part that the
// code needs (a GameController object with its UiRoot, LateUiRoot and Game roots), runs the player loop and
// carries out the commands tap, wait, screen, pause, resume and quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;

public class Host {
	public GameObject Root { get; private set; }
	public Transform UiRoot { get; private set; }
	public Transform LateUiRoot { get; private set; }

	// Starts the game as a fresh process would: new game singletons, then the GameController object built inactive with
	// its roots and activated, so that Awake runs as in a scene.
	public void Boot() {
		Contexts.sharedInstance = new Contexts();
		Services.sharedInstance = new Services();
		typeof(SerializedScriptableSingleton<Data>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Root = new GameObject("GameController");
		Root.SetActive(false);
		UiRoot = NewRoot("UiRoot");
		LateUiRoot = NewRoot("LateUiRoot");
		foreach (Transform ui in new[] { UiRoot, LateUiRoot }) { // the scene's UI canvases, scaled by the screen's aspect
			ui.gameObject.AddComponent<Canvas>();
			ui.gameObject.AddComponent<UnityEngine.UI.CanvasScaler>();
			ui.gameObject.AddComponent<CanvasScalerMatchSetter>();
		}
		Transform game = NewRoot("Game");
		Contexts.sharedInstance.camera.isPostEffect = true; // the scene's blur camera (BlurSwitchSystem switches it)
		GameController controller = Root.AddComponent<GameController>();
		controller.UiRoot = UiRoot;
		controller.LateUiRoot = LateUiRoot;
		controller.Game = game;
		Root.SetActive(true);
		// The scene's main camera entity (CameraEntityBehaviour brings its Camera and UnityView); it starts after the GameController.
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<CameraEntityBehaviour>();
		camera.GetComponent<Camera>().fieldOfView = 14.6f; // frames at the race distance (45) what the default lens frames at 10
		camera.AddComponent<MainCameraStateBehaviour>();
		PlayerLoop.Frame();
	}

	// Quits and starts again in the same process, with the same saved data.
	public void Restart() {
		Quit();
		PlayerLoop.Reset();
		Boot();
	}

	static Transform NewRoot(string name) {
		GameObject go = new GameObject(name);
		go.AddComponent<RectTransform>();
		return go.transform;
	}

	public void Wait(float seconds) {
		if (PlayerLoop.Paused) PlayerLoop.Advance(seconds);
		else PlayerLoop.Run(seconds);
	}

	// Clicks the Button or IPointerClickHandler of the active object at a path (from a scene root, or any path ending).
	// An object scaled to nothing (as a hidden scroll card) is neither shown nor hit, as in Unity's raycasts. While the
	// game blocks touches, the tap is refused, as the BlockInput view over the screen takes it in Unity.
	public bool Tap(string path) {
		if (Contexts.sharedInstance.ui.isBlockUserTouch) {
			Console.WriteLine($"tap: touches are blocked, '{path}' not tapped (a wait lets them through)");
			return false;
		}
		GameObject go = FindActive(path);
		if (go == null) {
			Console.WriteLine($"tap: no active object '{path}'");
			return false;
		}
		bool handled = ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
		if (!handled) Console.WriteLine($"tap: '{path}' has no click handler");
		PlayerLoop.Frame();
		return handled;
	}

	// A path may end with #n to pick the n-th (from 1) of several active objects that it fits.
	public GameObject FindActive(string path) {
		int hash = path.LastIndexOf('#');
		if (hash > 0 && int.TryParse(path.Substring(hash + 1), out int n)) {
			string fit = "/" + path.Substring(0, hash).TrimStart('/');
			return AllActive().Where(g => ("/" + PathOf(g)).EndsWith(fit, StringComparison.Ordinal)).Skip(n - 1).FirstOrDefault();
		}
		GameObject exact = PlayerLoop.Find("/" + path.TrimStart('/'), true);
		if (exact != null && !Collapsed(exact.transform)) return exact;
		string suffix = "/" + path.TrimStart('/');
		return AllActive().FirstOrDefault(g => ("/" + PathOf(g)).EndsWith(suffix, StringComparison.Ordinal));
	}

	static bool Collapsed(Transform t) {
		for (; t != null; t = t.parent)
			if (t.localScale.x == 0f) return true;
		return false;
	}

	public static string PathOf(GameObject go) {
		string path = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
		return path;
	}

	IEnumerable<GameObject> AllActive() {
		var stack = new Stack<Transform>(PlayerLoop.RootObjects.Where(g => g.activeInHierarchy).Select(g => g.transform).Reverse());
		while (stack.Count > 0) {
			Transform t = stack.Pop();
			yield return t.gameObject;
			for (int i = t.childCount - 1; i >= 0; i--)
				if (t.GetChild(i).gameObject.activeSelf && t.GetChild(i).localScale.x != 0f) stack.Push(t.GetChild(i));
		}
	}

	// The active objects under the UI root, indented, with their texts and a mark on the clickable ones.
	public string Screen() {
		var sb = new StringBuilder();
		if (UiRoot != null) Print(UiRoot, 0, sb);
		if (LateUiRoot != null && LateUiRoot.childCount > 0) Print(LateUiRoot, 0, sb);
		return sb.ToString();
	}

	static void Print(Transform t, int depth, StringBuilder sb) {
		if (!t.gameObject.activeSelf || t.localScale.x == 0f) return;
		sb.Append(' ', depth * 2).Append(t.name);
		if (t.GetComponent<IPointerClickHandler>() != null) sb.Append(" [tap]");
		foreach (TMPro.TMP_Text text in t.GetComponents<TMPro.TMP_Text>()) sb.Append(" \"").Append(text.text).Append('"');
		foreach (UnityEngine.UI.Text text in t.GetComponents<UnityEngine.UI.Text>()) sb.Append(" \"").Append(text.text).Append('"');
		sb.Append('\n');
		for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), depth + 1, sb);
	}

	public void Pause() => PlayerLoop.Pause();
	public void Resume() {
		PlayerLoop.Resume();
		PlayerLoop.Frame();
	}
	public void Quit() => PlayerLoop.Quit();

	// Carries out one command line; returns false on quit.
	public bool Command(string line) {
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
			case "tap": Tap(arg); break;
			case "wait": Wait(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
			case "screen": Console.Write(Screen()); break;
			case "pause": Pause(); break;
			case "resume": Resume(); break;
			case "quit": Quit(); return false;
			default: Console.WriteLine($"unknown command '{words[0]}' (tap <path>, wait <seconds>, screen, pause, resume, quit)"); break;
		}
		return true;
	}
}

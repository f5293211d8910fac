using System;
using System.IO;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One run of the game as the Player drives it, with its own saved-data folder.
public sealed class GameSession : IDisposable {
	public readonly Host Host = new Host();
	public readonly string PrefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

	public GameSession() {
		// Each session writes its saved data to its own temp folder, so one test's prefs never
		// reach another. The variable is process wide, which is one reason the tests run one at a
		// time.
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", PrefsFolder);
		// Reset before the boot and again on Dispose, so no systems from an earlier session keep
		// running.
		PlayerLoop.Reset();
		Host.Boot();
		Host.Wait(1);
	}

	// A player past the first-race tutorial (saved), in the hangar, at rank 10 where Pursuit and Boss are open.
	public static GameSession PastTutorial() {
		var game = new GameSession();
		// Written before Restart so that the new boot reads them.
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		PlayerPrefs.SetInt("K_RANK", 10);
		PlayerPrefs.SetInt("K_MAX_ACHIEVED_RANK", 10);
		game.Restart();
		return game;
	}

	public Contexts Contexts => Contexts.sharedInstance;
	public GameState State => Contexts.game.gameState.state;

	public UiEntity[] Popups(PopupType type) =>
		Contexts.ui.GetEntities(UiMatcher.Popup).Where(p => p.popup.type == type && !p.isDestroyed).ToArray();

	public void Restart() {
		Host.Restart();
		Host.Wait(1);
	}

	public void Tap(string path) => Assert.True(Host.Tap(path), "tap " + path);

	public void Dispose() {
		Host.Quit();
		PlayerLoop.Reset();
		// The folder may not exist if nothing was saved.
		if (Directory.Exists(PrefsFolder)) Directory.Delete(PrefsFolder, true);
	}
}

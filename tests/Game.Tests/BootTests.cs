/*
 * Boots a GameSession and checks three things. Start-up lands in the hangar with the coin and gear
 * counters in the screen dump. Time spent paused still runs down a boss-mode timer. Quitting
 * disables or destroys the slot entities, and a later store purchase call raises no exception.
 * Each test holds its session in a using declaration, so it is disposed when the test ends.
 */
using Entitas;
using UnityEngine;
using Xunit;

public class BootTests {
	[Fact]
	public void BootReachesTheHangarWithItsCounters() {
		using var game = new GameSession();
		Assert.Equal(GameState.HangarMain, game.Contexts.game.gameState.state);
		Assert.NotNull(game.Contexts.ui.screenEntity);
		string screen = game.Host.Screen();
		Assert.Contains("Coins", screen);
		Assert.Contains("Gears", screen);
	}

	[Fact]
	public void PauseShiftsARunningTimerByTheTimeAway() {
		using var game = new GameSession();
		GameEntity timer = null;
		foreach (var mode in game.Contexts.game.GetEntities(GameMatcher.GameMode))
			if (mode.gameMode.value == GameMode.Boss) timer = mode;
		timer.ReplaceTimeRemaining(100f);
		game.Host.Pause();
		game.Host.Wait(60);
		game.Host.Resume();
		// 100 seconds less the 60 waited while paused leaves about 40, and the range allows for
		// frame steps on either side.
		Assert.InRange(timer.timeRemaining.value, 38f, 40.5f);
	}
}

public class QuitTests {
	[Fact]
	public void QuitTearsDownTheFeaturesAndTheServices() {
		using var game = new GameSession();
		var slots = game.Contexts.slot.GetEntities();
		Assert.NotEmpty(slots);
		game.Host.Quit();
		Assert.All(slots, slot => Assert.True(!slot.isEnabled || slot.isDestroyed));
		// Services.OnDestroy unsubscribed the shop from the store: a late store answer reaches nothing.
		var thrown = Record.Exception(() => LLStoreManager.PurchaseProduct("com.veltano.racemasters.iap.coin_1", null));
		Assert.Null(thrown);
	}
}

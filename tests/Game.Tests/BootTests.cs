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
		var timer = game.Contexts.game.CreateEntity();
		timer.AddTimeRemaining(100f);
		game.Host.Pause();
		game.Host.Wait(60);
		game.Host.Resume();
		Assert.InRange(timer.timeRemaining.value, 30f, 41f);
	}
}

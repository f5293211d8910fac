/*
 * Checks the animated coin counter: raising the balance by 50 makes a UI entity drive the hangar
 * label from 0 to 50 within about four seconds and then go away. A drop to 20 runs the shown value
 * down through the range 21 to 49 and settles at 20.
 */
using Xunit;

public class CounterTests {
	static string CoinsLabel(GameSession game) => game.Host.FindActive("Hangar(Clone)/Counters/Coins/Value").GetComponent<TMPro.TMP_Text>().text;

	[Fact]
	public void AChangedBalanceRunsTheHangarCounterUpThroughItsParticlesAndDownByItself() {
		using var game = new GameSession();
		var coins = game.Contexts.meta.coinsEntity;
		coins.ReplaceInteger(coins.integer.value + 50);
		game.Host.Wait(0.5f);
		Assert.Single(game.Contexts.ui.GetEntitiesWithIntegerDynamicTarget(coins));
		Assert.Equal("0", CoinsLabel(game));
		game.Host.Wait(4);
		Assert.Equal(50, coins.actualInteger.value);
		Assert.Equal("50", CoinsLabel(game));
		Assert.Empty(game.Contexts.ui.GetEntitiesWithIntegerDynamicTarget(coins));

		coins.ReplaceInteger(20);
		game.Host.Wait(0.1f);
		Assert.InRange(coins.actualInteger.value, 21, 49);
		game.Host.Wait(2);
		Assert.Equal(20, coins.actualInteger.value);
	}
}

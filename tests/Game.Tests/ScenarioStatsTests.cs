/*
 * Runs fresh sessions that start before the tutorial, and one past it. It checks the scenario
 * context, the captured log steps, car time scale, the StatsService play time and the result
 * screen. Meta.WaitFor polls each condition with an optional time limit.
 */
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// The first race's script, the play time across a pause and a quit, and the result rows of a race that the
// player's car leaves destroyed.
public class ScenarioStatsTests {
	static CarEntity[] Cars(GameSession game) => game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name));
	static CarEntity Player(GameSession game) => Cars(game).Single(c => c.isPlayer);
	/// <summary>
	/// A car without a TimeScale component runs at normal speed 1.
	/// </summary>
	static float TimeScale(CarEntity car) => car.hasTimeScale ? car.timeScale.value : 1f;

	[Fact]
	public void TheFirstRaceScriptWaitsForThePlayersRocketThenSlowsTheRaceWhileItFlies() {
		using var log = new LogLines();
		using var game = new GameSession();
		// Two Continue taps get past the announcer so Play can be tapped.
		game.Tap("Announcer(Clone)/Continue");
		game.Tap("Announcer(Clone)/Continue");
		game.Tap("Buttons/Play");
		Meta.WaitFor(game, () => game.State == GameState.Game);
		ScenarioContext scenario = game.Contexts.scenario;
		Assert.True(scenario.hasTimeline);
		Meta.WaitFor(game, () => log.Has("tutorial_1_rocket_ready"), 5f);
		Assert.True(Player(game).carEnergy.amount >= Data.Cards.GetCardData(CardType.Rocket).General.energy);
		game.Host.Wait(1f);
		// A full second after the rocket is ready it still has not been fired and nothing has
		// slowed: the script waits for the player.
		Assert.False(log.Has("tutorial_1_rocket_fired"));
		Assert.Equal(1f, TimeScale(Player(game)));

		game.Tap("GameCard(Clone)#1");
		Meta.WaitFor(game, () => log.Has("tutorial_1_rocket_fired"), 1f);
		// Firing slows the player below half speed. Speed is back to 1 within 2 s, the timeline
		// and definition are removed, and one frame later the context is empty.
		Meta.WaitFor(game, () => TimeScale(Player(game)) < 0.5f, 1f);
		Assert.Contains(game.Contexts.ability.GetEntities(AbilityMatcher.RocketElement), r => r.handler.value == Player(game));
		Meta.WaitFor(game, () => TimeScale(Player(game)) == 1f, 2f);
		Assert.False(scenario.hasTimeline || scenario.hasScenarioDef);
		game.Host.Wait(0.1f);
		Assert.Empty(scenario.GetEntities());
	}

	[Fact]
	public void AScriptLeftUnfinishedEndsWithItsRaceAndTheNextTutorialRaceRunsItAgain() {
		using var game = new GameSession();
		game.Tap("Announcer(Clone)/Continue");
		game.Tap("Announcer(Clone)/Continue");
		game.Tap("Buttons/Play");
		Meta.WaitFor(game, () => game.State == GameState.Game);
		game.Host.Wait(3f);
		// Destroying the player ends the tutorial race before its script finishes.
		Player(game).ReplaceCarDamage(1e6f);
		Meta.WaitFor(game, () => game.State == GameState.Result && game.Host.FindActive("Claim") != null);
		game.Tap("Claim");
		Meta.WaitFor(game, () => game.State == GameState.HangarMain);
		game.Host.Wait(2f);
		Assert.Empty(game.Contexts.scenario.GetEntities());

		game.Tap("Buttons/Play");
		Meta.WaitFor(game, () => game.State == GameState.Game);
		Meta.WaitFor(game, () => game.Contexts.scenario.hasTimeline, 1f);
		// The next tutorial race starts the script's timeline again with its 3 cars.
		Assert.Equal(3, Cars(game).Length);
	}

	[Fact]
	public void ThePlayTimeStandsStillDuringAPauseAndIsKeptAtQuit() {
		using var game = new GameSession();
		game.Host.Wait(5f);
		game.Host.Pause();
		// 600 paused seconds add nothing. The range of 6 to 7 s allows slack around the 5 s
		// waited, and after 3 more seconds the total of 10 to 11 s survives the restart.
		game.Host.Wait(600f);
		game.Host.Resume();
		Assert.InRange(Services.sharedInstance.StatsService.TotalGameSeconds, 6, 7);
		game.Host.Wait(3f);
		game.Restart();
		Assert.InRange(Services.sharedInstance.StatsService.TotalGameSeconds, 10, 11);
	}

	[Fact]
	public void WhenThePlayersCarIsDestroyedTheBotsRaceOnToAFinishAndFillTheirResultRows() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		Meta.WaitFor(game, () => game.State == GameState.Game);
		game.Host.Wait(3f);
		// Bot names are read before the player dies so that every one can be found on the result
		// screen. No row may show an empty name.
		string[] bots = Cars(game).Where(c => !c.isPlayer).Select(c => c.name.value).ToArray();
		Player(game).ReplaceCarDamage(1e6f);
		Meta.WaitFor(game, () => game.State == GameState.Result, 1f);
		Assert.True(game.Contexts.location.isFinishFlag);
		Meta.WaitFor(game, () => game.Contexts.game.GetEntities(GameMatcher.Place).Length == Data.Cars.carsCount);
		string screen = game.Host.Screen();
		Assert.All(bots, name => Assert.Contains($"Name \"{name}\"", screen));
		Assert.DoesNotContain("Name \"\"", screen);
	}
}

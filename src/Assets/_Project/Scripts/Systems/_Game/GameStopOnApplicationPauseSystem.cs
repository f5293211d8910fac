using System.Collections.Generic;
using Entitas;

// A simulated multiplayer race cannot wait for a paused application: it stops as if the connection were lost.
public sealed class GameStopOnApplicationPauseSystem : ReactiveSystem<GameEntity> {

	readonly GameContext gameContext;
	readonly GameService gameService;
	readonly InternetService internetService;
	readonly IGroup<CarEntity> racingPlayers;
	readonly IGroup<UiEntity> popups;

	public GameStopOnApplicationPauseSystem(Contexts contexts, Services services) : base(contexts.game) {
		gameContext = contexts.game;
		gameService = services.GameService;
		internetService = services.InternetService;
		racingPlayers = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player)
			.NoneOf(CarMatcher.Destroyed, CarMatcher.Finished));
		popups = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Popup).NoneOf(UiMatcher.Destroyed));
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.GamePause.Added());
	}

	// The pause flag may be gone again (resumed) before the systems run: the pause itself is enough.
	protected override bool Filter(GameEntity entity) {
		return true;
	}

	protected override void Execute(List<GameEntity> entities) {
		if (GameStopOnInternetMissingSystem.CanStopGame(gameContext, gameService, racingPlayers, popups)) {
			GameStopOnInternetMissingSystem.StopGame(gameContext, internetService);
		}
	}
}

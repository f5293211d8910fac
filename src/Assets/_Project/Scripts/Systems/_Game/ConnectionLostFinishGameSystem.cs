using System.Collections.Generic;
using Entitas;

// When the connection-lost popup shows, the stopped race ends: time runs again and the player's car is destroyed (the race is lost).
public sealed class ConnectionLostFinishGameSystem : ReactiveSystem<UiEntity> {

	readonly GameContext gameContext;
	readonly IGroup<CarEntity> racingPlayers;

	public ConnectionLostFinishGameSystem(Contexts contexts, Services services) : base(contexts.ui) {
		gameContext = contexts.game;
		racingPlayers = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player)
			.NoneOf(CarMatcher.Destroyed, CarMatcher.Finished));
	}

	protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
		return context.CreateCollector(UiMatcher.Popup.Added());
	}

	protected override bool Filter(UiEntity entity) {
		return entity.hasPopup && entity.popup.type == PopupType.ConnectionLost;
	}

	protected override void Execute(List<UiEntity> entities) {
		if (gameContext.hasActiveGameMode && gameContext.activeGameModeEntity.hasTimeScale) {
			gameContext.activeGameModeEntity.RemoveTimeScale();
		}
		foreach (var player in racingPlayers.GetEntities()) {
			player.isDestroyed = true;
		}
	}
}

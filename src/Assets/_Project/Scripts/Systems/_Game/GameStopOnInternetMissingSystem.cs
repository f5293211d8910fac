/*
 * Each frame it checks connectivity. If the connection is lost during a qualifying race, it shows
 * the popup and sets time scale 0 on the active game-mode entity. CanStopGame and StopGame are
 * static so that GameStopOnApplicationPauseSystem applies the same rule on pause. The popup check
 * keeps one race from being stopped twice.
 */
using Entitas;

// A simulated multiplayer race stops when the internet is lost: the connection-lost popup shows and the game's time stands still.
public sealed class GameStopOnInternetMissingSystem : IExecuteSystem {

	readonly GameContext gameContext;
	readonly GameService gameService;
	readonly InternetService internetService;
	readonly IGroup<CarEntity> racingPlayers;
	readonly IGroup<UiEntity> popups;

	public GameStopOnInternetMissingSystem(Contexts contexts, Services services) {
		gameContext = contexts.game;
		gameService = services.GameService;
		internetService = services.InternetService;
		racingPlayers = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player)
			.NoneOf(CarMatcher.Destroyed, CarMatcher.Finished));
		popups = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Popup).NoneOf(UiMatcher.Destroyed));
	}

	public void Execute() {
		// The internet test comes first, so the group and popup scans run only while offline.
		if (!internetService.IsInternetAvailable && CanStopGame(gameContext, gameService, racingPlayers, popups)) {
			StopGame(gameContext, internetService);
		}
	}

	// Racing in a simulated multiplayer mode and not stopped yet.
	public static bool CanStopGame(GameContext gameContext, GameService gameService, IGroup<CarEntity> racingPlayers, IGroup<UiEntity> popups) {
		// hasGameState is tested before gameState.state, and the mode is read last. No racing
		// player, meaning each one is destroyed or finished, leaves nothing to stop.
		if (!gameContext.hasGameState || gameContext.gameState.state != GameState.Game || racingPlayers.count == 0
			|| !gameService.IsSimulatedMultiplayerMode(gameContext.activeGameMode.value)) {
			return false;
		}
		// A ConnectionLost popup that is not yet destroyed means this race was already stopped.
		foreach (var popup in popups) {
			if (popup.popup.type == PopupType.ConnectionLost) {
				return false;
			}
		}
		return true;
	}

	public static void StopGame(GameContext gameContext, InternetService internetService) {
		internetService.ShowConnectionLostPopup();
		// Time scale 0 freezes the mode. ConnectionLostFinishGameSystem removes this time scale
		// and destroys the player's car once a ConnectionLost popup is added.
		gameContext.activeGameModeEntity.ReplaceTimeScale(0f);
	}
}

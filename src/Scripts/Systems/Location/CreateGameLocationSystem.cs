/*
 * At startup, builds the Suburb location through LocationService and passes in the game context's
 * active game mode.
 */
using Entitas;

public sealed class CreateGameLocationSystem : IInitializeSystem {
	
	readonly GameContext gameContext;

	readonly LocationService locationService;

	public CreateGameLocationSystem(Contexts contexts, Services services) {
		gameContext = contexts.game;
		locationService = services.LocationService;
	}

	public void Initialize() {
		// The game context's active game mode is read here, so it has to be set before this system
		// initializes.
		locationService.CreateLocation(LocationType.Suburb, gameContext.activeGameMode.value);
	}
	
}

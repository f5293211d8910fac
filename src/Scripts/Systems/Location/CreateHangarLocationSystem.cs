/*
 * At startup, builds the Hangar location through LocationService, passing no game mode.
 */
using Entitas;

public sealed class CreateHangarLocationSystem : IInitializeSystem {
	
	readonly LocationService locationService;

	public CreateHangarLocationSystem(Contexts contexts, Services services) {
		locationService = services.LocationService;
	}

	public void Initialize() {
		locationService.CreateLocation(LocationType.Hangar);
	}
	
}

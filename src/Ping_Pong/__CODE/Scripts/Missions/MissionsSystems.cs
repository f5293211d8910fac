/// <summary>
/// Entitas feature that registers the mission systems, each of which runs in the order it is added
/// here in each phase. ReduceMissionTimeSystem therefore executes before MissionTimeRemovedSystem
/// in the same frame, and MissionsHandlerSystem executes before RemoveMissionAssetsSystem.
/// MissionsInitializeSystem is the one initialize system here that builds the mission entities.
/// </summary>
public sealed class MissionsSystems : Feature {

	public MissionsSystems(Contexts contexts, Services services) {
	    Add(new CheckMissionsTimeOnGameFocusSystem(contexts, services));
		Add(new MissionsInitializeSystem(contexts, services));
		Add(new IncreaseGameModePlaySystem(contexts, services));
        Add(new IncreaseAbilityEnergyUseSystem(contexts, services));
		Add(new IncreaseFirstPlaceSystem(contexts, services));
		Add(new IncreaseOpenedChestsSystem(contexts, services));
		Add(new IncreaseStayingAliveSystem(contexts, services));
		Add(new CheckMissionsSystem(contexts, services));
		Add(new IncreaseCompletedMissionsSystem(contexts, services));
		Add(new ReduceMissionTimeSystem(contexts, services));
		Add(new MissionTimeRemovedSystem(contexts, services));
		Add(new MissionInactiveStateSystem(contexts, services));
		Add(new MissionsHandlerSystem(contexts, services));
		Add(new AddMissionOnPopupSystem(contexts, services));
		Add(new RemoveMissionAssetsSystem(contexts, services));
	}

}

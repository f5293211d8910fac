/*
 * Groups the hangar button systems: initialization, the tutorial-removed reaction and teardown of
 * mission buttons.
 */
using Entitas;

public sealed class HangarButtonsSystems : Feature {
    public HangarButtonsSystems(Contexts contexts, Services services) {
        Add(new InitDailyMissionsButtonSystem(contexts, services));
        Add(new ShowDailyMissionsButtonOnTutorialRemovedSystem(contexts, services));
        Add(new TearDownButtonsSystem(contexts, services));
    }
}

/// <summary>
/// Runs once at initialize and creates the daily missions button through the missions service only
/// if the game context has no tutorial at that moment.
/// </summary>
public sealed class InitDailyMissionsButtonSystem : IInitializeSystem {
    private readonly GameContext gameContext;
    private readonly MissionsService missionsService;

    public InitDailyMissionsButtonSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
        missionsService = services.MissionsService;
    }

    public void Initialize() {
        if (!gameContext.hasTutorial) {
            missionsService.CreateDailyMissionsButton();
        }
    }
}

/*
 * Creates the daily missions button once the tutorial is finished. It reacts when Tutorial is set
 * on a game entity, then checks three things when Execute runs: the step is Finish, the
 * opened-chests stat is exactly two, and the game is in HangarCards. The stats and game unique
 * entities are read at that moment, so both must exist by then.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShowDailyMissionsButtonOnTutorialRemovedSystem : ReactiveSystem<GameEntity> {

    readonly StatsContext statsContext;
    readonly GameContext gameContext;
    readonly MissionsService missionsService;

    /// <summary>
    /// The count must match exactly: three or more opened chests does not show the button.
    /// </summary>
    const int OpenedChestsCount = 2;

    public ShowDailyMissionsButtonOnTutorialRemovedSystem(Contexts contexts, Services services) : base(contexts.game) {
        statsContext = contexts.stats;
        gameContext = contexts.game;
        missionsService = services.MissionsService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Tutorial);
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasTutorial && 
               entity.tutorial.type == TutorialStepType.Finish && 
               statsContext.openedChestsEntity.integer.value == OpenedChestsCount &&
               gameContext.gameState.state == GameState.HangarCards;
    }

    protected override void Execute(List<GameEntity> entities) {
        // The service is called once per collected entity that passed the filter.
        for (int i = 0, iMax = entities.Count; i < iMax; i++) {
            missionsService.CreateDailyMissionsButton();
        }
    }

}

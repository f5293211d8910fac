/*
 * Pushes the active mode entity's TimeScale into the time service when the mode is added or its
 * TimeScale is added, replaced or removed; a missing TimeScale means 1, and teardown restores 1.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActiveGameModeTimeScaleSetSystem : ReactiveSystem<GameEntity>, ITearDownSystem {

    private readonly ITimeService timeService;

    public ActiveGameModeTimeScaleSetSystem(Contexts contexts, Services services) : base(contexts.game) {
        timeService = services.TimeService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(
            GameMatcher.ActiveGameMode.Added(),
            GameMatcher.TimeScale.AddedOrRemoved());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasActiveGameMode;
    }

    protected override void Execute(List<GameEntity> entities) {
        // ActiveGameMode is unique, so the filter leaves at most one entity.
        GameEntity gameMode = entities[0];
        timeService.SetTimeScale(!gameMode.hasTimeScale ? 1 : gameMode.timeScale.value);
    }

    public void TearDown() {
        timeService.SetTimeScale(1);
    }
}

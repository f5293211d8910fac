/*
 * When the GamePause flag is removed, invalidates the server timestamp and passes the negated time
 * elapsed since the stored pause timestamp to OffsetTimeRemainingEntities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CalculatePassedTimeSystem : ReactiveSystem<GameEntity> {

    private readonly ITimeService timeService;
    private readonly PrefsService prefsService;
    private readonly TimeValidationService timeValidationService;

    public CalculatePassedTimeSystem(Contexts contexts, Services services) : base(contexts.game) {
        timeService = services.TimeService;
        prefsService = services.PrefsService;
        timeValidationService = services.TimeValidationService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GamePause.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isGamePause;
    }

    protected override void Execute(List<GameEntity> entities) {
        timeValidationService.InvalidateServerTimestamp();

        long time = timeService.Timestamp();
        // A missing key defaults to now and gives 0; example: stored 1000 and now 1030 give 30, so
        // the offset is -30.
        long passedTime = time - prefsService.GetLong("K_APP_PAUSE_TIMESTAMP", time);

        timeValidationService.OffsetTimeRemainingEntities(-passedTime);
    }
}

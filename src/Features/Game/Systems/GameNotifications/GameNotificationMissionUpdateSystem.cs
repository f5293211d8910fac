/*
 * Requests a Missions notification refresh whenever a mission entity's state is set to Inactive.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameNotificationMissionUpdateSystem : ReactiveSystem<MissionEntity> {
    private readonly GameService gameService;

    public GameNotificationMissionUpdateSystem(Contexts contexts, Services services) : base(contexts.mission) {
        gameService = services.GameService;
    }

    protected override ICollector<MissionEntity> GetTrigger(IContext<MissionEntity> context) {
        return context.CreateCollector(MissionMatcher.MissionState.Added());
    }

    /// <summary>
    /// The state is checked again because it may have changed between collection and execution; any
    /// other state is ignored.
    /// </summary>
    protected override bool Filter(MissionEntity entity) {
        return entity.hasMissionState && entity.missionState.value == MissionState.Inactive;
    }

    /// <summary>
    /// One request covers the whole batch, however many missions went inactive.
    /// </summary>
    protected override void Execute(List<MissionEntity> entities) {
        gameService.CreateGameNotificationUpdate(GameNotificationType.Missions);
    }
}

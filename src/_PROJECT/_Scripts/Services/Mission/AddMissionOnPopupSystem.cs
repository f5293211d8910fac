/*
 * Attaches a mission to an open daily-missions popup when another mission becomes active. An
 * entity that has MissionState and the Replaced flag, and whose state is Active, triggers a scan
 * of every popup that is not destroyed. For a DailyMissions popup that still has room under the
 * configured limit, MissionsService supplies the least-timed active mission. That mission then
 * gets the popup's mission element asset and the popup as its UI handler.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AddMissionOnPopupSystem : ReactiveSystem<MissionEntity>
{
    private readonly MissionsService missionsService;
    private readonly IGroup<MissionEntity> activeMissions;
    private readonly IGroup<UiEntity> missionPopups;
    private readonly List<UiEntity> missionPopupsBuffer;

    public AddMissionOnPopupSystem(Contexts contexts, Services services) : base(contexts.mission)
    {
        missionsService = services.MissionsService;
        activeMissions = contexts.mission.GetGroup(MissionMatcher.MissionState);
        missionPopups =
            contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Popup).NoneOf(UiMatcher.Destroyed));
        // This buffer is reused by GetEntities on every pass, so the popup scan does not allocate
        // a new array.
        missionPopupsBuffer = new List<UiEntity>();
    }

    protected override ICollector<MissionEntity> GetTrigger(IContext<MissionEntity> context)
    {
        return context.CreateCollector(MissionMatcher.AllOf(MissionMatcher.Replaced, MissionMatcher.MissionState));
    }

    protected override bool Filter(MissionEntity entity)
    {
        return entity.hasMissionState && entity.missionState.value == MissionState.Active;
    }

    protected override void Execute(List<MissionEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            // The scan repeats once for each triggering mission, so two missions turning Active in
            // one frame can each attach a mission to the same popup.
            foreach (UiEntity popup in missionPopups.GetEntities(missionPopupsBuffer))
            {
                if (popup.hasPopup && popup.popup.type == PopupType.DailyMissions &&
                    missionsService.ActiveMissionsCount + missionsService.CompletedMissionsCount < Data.Missions.activeMissionsCount)
                {
                    MissionEntity mission = missionsService.GetLeastTimedMission(activeMissions);
                    mission.AddAsset(Data.Assets.popups[PopupType.DailyMissions].elements[ScreenElementType.DailyMission]);
                    mission.AddUiHandler(popup);
                }
            }
        }
    }
}

/*
 * Handles a displayed mission turning Inactive: it starts the mission's reload timer, saves it and
 * detaches it from its UI. The trigger fires when an entity with MissionState, Replaced and
 * UiHandler, but without TimeRemaining, is Inactive. Before detaching, it checks the other
 * missions bound to the UI. If none of them is counting down, MissionsService supplies a new
 * mission, which is activated and saved unless it has its own timer. The new mission is bound to
 * the same UI handler, so the popup keeps showing a mission.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MissionInactiveStateSystem : ReactiveSystem<MissionEntity>
{
    private readonly MissionsService missionsService;
    private readonly IViewService viewService;
    private readonly IGroup<MissionEntity> handledMissions;

    public MissionInactiveStateSystem(Contexts contexts, Services services) : base(contexts.mission)
    {
        missionsService = services.MissionsService;
        viewService = services.ViewService;
        handledMissions = contexts.mission.GetGroup(MissionMatcher.AllOf(MissionMatcher.UiHandler));
    }

    protected override ICollector<MissionEntity> GetTrigger(IContext<MissionEntity> context)
    {
        return context.CreateCollector(MissionMatcher.AllOf(
            MissionMatcher.MissionState,
            MissionMatcher.Replaced,
            MissionMatcher.UiHandler).NoneOf(MissionMatcher.TimeRemaining));
    }
    
    protected override bool Filter(MissionEntity entity)
    {
        return entity.hasMissionState && entity.missionState.value == MissionState.Inactive &&
               !entity.hasTimeRemaining && entity.isReplaced && entity.hasUiHandler;
    }

    protected override void Execute(List<MissionEntity> entities)
    {
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            // Adding TimeRemaining makes the entity fail the NoneOf condition, so it is not
            // handled again while it reloads.
            entities[i].AddTimeRemaining(Data.Missions.missionReloadTime);
            entities[i].isReplaced = false;
            missionsService.SaveMission(entities[i]);

            // The current entity still holds UiHandler at this point, so it is taken out of this
            // copy before checking the other missions.
            var allMissions = new List<MissionEntity>(handledMissions.GetEntities());
            allMissions.Remove(entities[i]);
                
            // The Exists check only asks about timers on the other UI-bound missions. For example,
            // if one of them is already reloading, no replacement is fetched.
            if (!allMissions.Exists(m => m.hasTimeRemaining))
            {
                MissionEntity mission = missionsService.GetNewMission();
                // A new mission that already has a timer keeps its state and is still bound to the
                // UI.
                if (!mission.hasTimeRemaining)
                {
                    mission.ReplaceMissionState(MissionState.Active);
                    missionsService.SaveMission(mission);
                }
                mission.AddAsset(Data.Assets.popups[PopupType.DailyMissions].elements[ScreenElementType.DailyMission]);
                // The handler is read before RemoveUiHandler below, so these two steps cannot swap
                // order without losing it.
                mission.AddUiHandler(entities[i].uiHandler.handler);
            }

            entities[i].RemoveAsset();
            entities[i].RemoveUiHandler();

            // The view is destroyed last, after the mission is saved and its UI components are
            // removed.
            viewService.DestroyView(entities[i]);
        }
    }
}

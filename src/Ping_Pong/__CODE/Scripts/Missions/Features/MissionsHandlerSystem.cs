/*
 * Binds mission entities to a DailyMissions popup when one is collected while the game is in
 * HangarMain. The unique daily reward entity and every mission whose state is neither Inactive nor
 * Unavailable get the popup's asset and a UiHandler pointing at the popup. Missions are bound in
 * ascending order of their integer index. If fewer missions are bound than the configured active
 * count, one new mission from the missions service is bound as well. RemoveMissionAssetsSystem
 * undoes this binding when the popup is destroyed.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
 
public sealed class MissionsHandlerSystem : ReactiveSystem<UiEntity> {
 
    readonly IGroup<MissionEntity> missionEntities;
    readonly List<MissionEntity> missionEntitiesBuffer;
    readonly MissionContext missionContext;
    readonly GameContext gameContext;
    readonly MissionsService missionsService;
 
    public MissionsHandlerSystem(Contexts contexts, Services services) : base(contexts.ui) {
        missionEntities = contexts.mission.GetGroup(MissionMatcher.MissionState);
        missionEntitiesBuffer = new List<MissionEntity>();
        missionContext = contexts.mission;
        gameContext = contexts.game;
        missionsService = services.MissionsService;
    }
 
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.AllOf(UiMatcher.Popup));
    }
 
    protected override bool Filter(UiEntity entity) {
        return entity.hasPopup && 
               entity.popup.type == PopupType.DailyMissions &&
               gameContext.gameState.state == GameState.HangarMain;
    }
 
    protected override void Execute(List<UiEntity> entities) {
        for (int i = 0, iMax = entities.Count; i < iMax; i++) {
            MissionEntity dailyReward = missionContext.dailyMissionRewardEntity;
            // In Entitas, Add throws if the component is already present, so these entities must
            // be unbound before the popup opens again.
            dailyReward.AddAsset(Data.Assets.popups[PopupType.DailyMissions].elements[ScreenElementType.DailyMissionReward]);
            dailyReward.AddUiHandler(entities[i]);
            List<MissionEntity> activeMissions = new List<MissionEntity>(missionEntities.GetEntities(missionEntitiesBuffer));
            activeMissions.RemoveAll(m => m.hasMissionState &&
                                          (m.missionState.value == MissionState.Inactive ||
                                           m.missionState.value == MissionState.Unavailable));
            // Example: missions with indices 5, 2 and 7 are bound as 2, 5, 7.
            activeMissions = activeMissions.OrderBy(m => m.integer.value).ToList();
            int activeMissionsCount = activeMissions.Count;
            for (int m = 0; m < activeMissionsCount; m++) {
                activeMissions[m].AddAsset(Data.Assets.popups[entities[i].popup.type].elements[ScreenElementType.DailyMission]);
                activeMissions[m].AddUiHandler(entities[i]);
            }
 
            if (activeMissionsCount == Data.Missions.activeMissionsCount) {
                continue;
            }
 
            // Only one missing slot is filled per popup. If two are missing, just one new mission
            // is added.
            if (activeMissionsCount < Data.Missions.activeMissionsCount) {
                MissionEntity newMission = missionsService.GetNewMission();
                newMission.AddAsset(Data.Assets.popups[entities[i].popup.type].elements[ScreenElementType.DailyMission]);
                newMission.AddUiHandler(entities[i]);
            }
        }
    }
 
}

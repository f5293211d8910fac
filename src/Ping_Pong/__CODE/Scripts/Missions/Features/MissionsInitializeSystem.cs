/*
 * Builds the mission entities at startup, using saved data where present and otherwise the
 * configured mission sequence. It then creates the daily reward entity and a completed-missions
 * counter entity. For each of the dailyMissionsCount slots, a saved mission wins over the sequence
 * entry. Fresh slots below activeMissionsCount start Active and the rest start Unavailable, while
 * saved slots keep their stored state, index and reward. When no saved list exists, the new
 * missions are saved and the saved-mission index is set just past them.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MissionsInitializeSystem : IInitializeSystem {

    readonly MissionContext missionContext;
    readonly MissionsService missionsService;

    public MissionsInitializeSystem(Contexts contexts, Services services) {
        missionContext = contexts.mission;
        missionsService = services.MissionsService;
    }

    public void Initialize() {
        int dailyMissionsCount = Data.Missions.dailyMissionsCount;
        int activeMissionsCount = Data.Missions.activeMissionsCount;
        List<BaseMission> missionsSequence = Data.Missions.missionsSequence;
        List<MissionEntity> newMissions = new List<MissionEntity>();
        List<BaseMission> savedMissions = missionsService.GetSavedMissions();
        for (int i = 0; i < dailyMissionsCount; i++) {
            // A non-null saved list is indexed by slot, so it must hold at least
            // dailyMissionsCount entries. A null entry falls back to the sequence for that slot
            // only.
            BaseMission m = savedMissions == null || savedMissions[i] == null ? missionsSequence[i] : savedMissions[i];
            MissionEntity mission = missionContext.CreateEntity();
            MissionState missionState = i < activeMissionsCount ? MissionState.Active : MissionState.Unavailable;
            missionState = savedMissions == null || savedMissions[i] == null ? missionState : m.missionState;
            mission.AddMissionState(missionState);
            mission.AddMissionType(m.missionType);
            int missionIndex = savedMissions == null || savedMissions[i] == null ? i : savedMissions[i].index;
            mission.AddInteger(missionIndex);
            // Fresh missions draw a reward through GetReward, while saved missions reuse the
            // stored one.
            MissionRewardWeight rewardWeight = savedMissions == null || savedMissions[i] == null ? m.GetReward() :  m.reward;
            mission.AddMissionReward(rewardWeight);
            mission.AddQuantity(m.fullfilledCount, m.count);
            missionsService.CheckMissionTime(mission, m);
            missionsService.AddSpecialComponents(mission, m);
            // Saving happens only when the whole list is null. Slots filled from the sequence
            // because of a null saved entry are not saved here.
            if (savedMissions == null) {
                newMissions.Add(mission);
            }
        }
        if (savedMissions == null) {
            for (int i = 0, iMax = newMissions.Count; i < iMax; i++) {
                missionsService.SaveMission(newMissions[i]);
            }
            missionsService.SavedMissionIndex = dailyMissionsCount;
        }

        int completedMissionsCount = missionsService.CompletedMissionsCounter;
        DailyMissionReward savedDailyReward = missionsService.GetDailyMissionReward();
        DailyMissionReward dailyReward = savedDailyReward == null ? Data.Missions.dailyRewardsSequence[0] : savedDailyReward;
        if (savedDailyReward == null) {
            missionsService.CurrentDailyRewardIndex = 0;
        }
        MissionEntity dailyMissionReward = missionContext.CreateEntity();
        dailyMissionReward.AddDailyMissionReward(dailyReward);
        // Example: with 3 completed and missionsCount 5, progress is 3. With 6 completed, it falls
        // back to the reward's own fullfilledMissions.
        int completedAtCurrentStep = completedMissionsCount <= dailyReward.missionsCount ? completedMissionsCount : dailyReward.fullfilledMissions;
        dailyMissionReward.AddQuantity(completedAtCurrentStep, dailyReward.missionsCount);
        missionsService.SaveDailyMissionReward(dailyMissionReward);

        // Counter entity flagged CompletedMissionsCount, seeded with the same step progress as the
        // daily reward.
        MissionEntity savedMissionsCounter = missionContext.CreateEntity();
        savedMissionsCounter.AddInteger(completedAtCurrentStep);
        savedMissionsCounter.isCompletedMissionsCount = true;
    }

}

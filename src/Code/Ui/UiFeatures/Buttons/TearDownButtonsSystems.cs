/*
 * On teardown, marks every mission entity flagged as a button destroyed, working on a snapshot
 * array of the group.
 */
using Entitas;

public sealed class TearDownButtonsSystem : ITearDownSystem {
    private readonly IGroup<MissionEntity> missionButtons;

    public TearDownButtonsSystem(Contexts contexts, Services services) {
        missionButtons = contexts.mission.GetGroup(MissionMatcher.Button);
    }

    public void TearDown() {
        foreach (var e in missionButtons.GetEntities()) {
            e.isDestroyed = true;
        }
    }
}

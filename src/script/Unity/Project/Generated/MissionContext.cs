/// <summary>
/// Holds Mission entities and offers two context-wide single-entity shortcuts: a flag entity for
/// the completed-missions count and an entity carrying the daily mission reward. Each shortcut
/// finds its entity through the matching single-component group, so it reflects whatever entities
/// currently hold that component.
/// </summary>
public sealed class MissionContext : Entitas.Context<MissionEntity> {

    /// <summary>
    /// Sizes the context from the lookup class, starts entity numbering at 0, and supplies
    /// factories for the reference counter and for new entities.
    /// </summary>
    public MissionContext()
        : base(
            MissionComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Mission",
                MissionComponentsLookup.componentNames,
                MissionComponentsLookup.componentTypes
            ),
            (entity) => new Entitas.SafeAERC(entity),
            () => new MissionEntity()
        ) {
    }

    public MissionEntity completedMissionsCountEntity { get { return GetGroup(MissionMatcher.CompletedMissionsCount).GetSingleEntity(); } }

    public bool isCompletedMissionsCount {
        get { return completedMissionsCountEntity != null; }
        set {
            var entity = completedMissionsCountEntity;
            // Acts only when the requested state differs from the current one, so setting true
            // twice still leaves a single flag entity.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCompletedMissionsCount = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MissionEntity dailyMissionRewardEntity { get { return GetGroup(MissionMatcher.DailyMissionReward).GetSingleEntity(); } }
    /// <summary>
    /// With no reward entity this dereferences null; check hasDailyMissionReward first.
    /// </summary>
    public DailyMissionRewardComponent dailyMissionReward { get { return dailyMissionRewardEntity.dailyMissionReward; } }
    public bool hasDailyMissionReward { get { return dailyMissionRewardEntity != null; } }

    public MissionEntity SetDailyMissionReward(DailyMissionReward newValue) {
        if (hasDailyMissionReward) {
            throw new Entitas.EntitasException("Could not set DailyMissionReward!\n" + this + " already has an entity with DailyMissionRewardComponent!",
                "You should check if the context already has a dailyMissionRewardEntity before setting it or use context.ReplaceDailyMissionReward().");
        }
        var entity = CreateEntity();
        entity.AddDailyMissionReward(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the entity through SetDailyMissionReward when none exists; otherwise it replaces the
    /// value on the existing entity.
    /// </summary>
    public void ReplaceDailyMissionReward(DailyMissionReward newValue) {
        var entity = dailyMissionRewardEntity;
        if (entity == null) {
            entity = SetDailyMissionReward(newValue);
        } else {
            entity.ReplaceDailyMissionReward(newValue);
        }
    }

    public void RemoveDailyMissionReward() {
        // Destroys the whole entity, not only the component, and needs one to exist.
        dailyMissionRewardEntity.Destroy();
    }
}

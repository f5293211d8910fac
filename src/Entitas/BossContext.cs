/// <summary>
/// Entitas context of boss entities that also holds BossLevel as a unique component. At most one
/// entity carries BossLevel, and the accessors below read, set, replace or remove it through that
/// entity.
/// </summary>
public sealed class BossContext : Entitas.Context<BossEntity> {

    public BossContext()
        : base(
            BossComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Boss", BossComponentsLookup.componentNames, BossComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new BossEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has BossLevel and throws when more than one
    /// does.
    /// </summary>
    public BossEntity bossLevelEntity { get { return GetGroup(BossMatcher.BossLevel).GetSingleEntity(); } }
    public BossLevelComponent bossLevel { get { return bossLevelEntity.bossLevel; } }
    public bool hasBossLevel { get { return bossLevelEntity != null; } }

    /// <summary>
    /// Throws rather than overwrite an existing value; ReplaceBossLevel is the call that creates or
    /// updates it.
    /// </summary>
    public BossEntity SetBossLevel(int newValue) {
        if (hasBossLevel) {
            throw new Entitas.EntitasException("Could not set BossLevel!\n" + this + " already has an entity with BossLevelComponent!",
                "You should check if the context already has a bossLevelEntity before setting it or use context.ReplaceBossLevel().");
        }
        var entity = CreateEntity();
        entity.AddBossLevel(newValue);
        return entity;
    }

    public void ReplaceBossLevel(int newValue) {
        var entity = bossLevelEntity;
        if (entity == null) {
            entity = SetBossLevel(newValue);
        } else {
            entity.ReplaceBossLevel(newValue);
        }
    }

    /// <summary>
    /// Destroys the whole holding entity, not just the component; with no such entity the null
    /// getter result makes this throw.
    /// </summary>
    public void RemoveBossLevel() {
        bossLevelEntity.Destroy();
    }
}

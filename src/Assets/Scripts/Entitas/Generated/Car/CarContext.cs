/// <summary>
/// Car-context store with two unique int components, BossLevel and CarsCount, each living on its
/// own entity found through a group. Set creates that entity and refuses to make a second one.
/// Replace creates or updates it, and Remove destroys the entity. The component getters need the
/// entity to exist.
/// </summary>
public sealed class CarContext : Entitas.Context<CarEntity> {

    /// <summary>
    /// Creation indices start at 0, and new entities come from the given factory.
    /// </summary>
    public CarContext()
        : base(
            CarComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Car", CarComponentsLookup.componentNames, CarComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new CarEntity()
        ) {
    }

    public CarEntity bossLevelEntity { get { return GetGroup(CarMatcher.BossLevel).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences bossLevelEntity, so read it only when hasBossLevel is true.
    /// </summary>
    public BossLevelComponent bossLevel { get { return bossLevelEntity.bossLevel; } }
    public bool hasBossLevel { get { return bossLevelEntity != null; } }

    public CarEntity SetBossLevel(int newValue) {
        // Throws rather than create a second BossLevel entity, which would make GetSingleEntity
        // throw.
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
            // With no entity yet, this falls back to SetBossLevel, so Replace works on an empty
            // context.
            entity = SetBossLevel(newValue);
        } else {
            entity.ReplaceBossLevel(newValue);
        }
    }

    public void RemoveBossLevel() {
        // Destroys the whole entity; with no BossLevel entity, this dereferences null.
        bossLevelEntity.Destroy();
    }

    public CarEntity carsCountEntity { get { return GetGroup(CarMatcher.CarsCount).GetSingleEntity(); } }
    public CarsCountComponent carsCount { get { return carsCountEntity.carsCount; } }
    public bool hasCarsCount { get { return carsCountEntity != null; } }

    public CarEntity SetCarsCount(int newValue) {
        if (hasCarsCount) {
            throw new Entitas.EntitasException("Could not set CarsCount!\n" + this + " already has an entity with CarsCountComponent!",
                "You should check if the context already has a carsCountEntity before setting it or use context.ReplaceCarsCount().");
        }
        var entity = CreateEntity();
        entity.AddCarsCount(newValue);
        return entity;
    }

    public void ReplaceCarsCount(int newValue) {
        var entity = carsCountEntity;
        if (entity == null) {
            entity = SetCarsCount(newValue);
        } else {
            entity.ReplaceCarsCount(newValue);
        }
    }

    public void RemoveCarsCount() {
        carsCountEntity.Destroy();
    }
}

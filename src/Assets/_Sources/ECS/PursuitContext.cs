/// <summary>
/// Entitas context for pursuit entities, built from PursuitComponentsLookup. Wave is kept as a flag
/// on at most one entity.
/// </summary>
public sealed class PursuitContext : Entitas.Context<PursuitEntity> {

    public PursuitContext()
        : base(
            PursuitComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Pursuit", PursuitComponentsLookup.componentNames, PursuitComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new PursuitEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity yields null when no entity has Wave, which makes isWave false.
    /// </summary>
    public PursuitEntity waveEntity { get { return GetGroup(PursuitMatcher.Wave).GetSingleEntity(); } }

    public bool isWave {
        get { return waveEntity != null; }
        set {
            var entity = waveEntity;
            // Acts only when the wanted state differs. True creates one entity flagged Wave; false
            // destroys that whole entity, not just the flag.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isWave = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}

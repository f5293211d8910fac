/// <summary>
/// Entitas context for Emitter entities, sized and named from EmitterComponentsLookup, with
/// creation index 0 and SafeAERC retain tracking.
/// </summary>
public sealed class EmitterContext : Entitas.Context<EmitterEntity> {

    public EmitterContext()
        : base(
            EmitterComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Emitter", EmitterComponentsLookup.componentNames, EmitterComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new EmitterEntity()
        ) {
    }
}

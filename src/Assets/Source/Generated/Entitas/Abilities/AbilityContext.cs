/// <summary>
/// Entitas context for ability entities. It is sized and named by AbilityComponentsLookup, counts
/// entity references with SafeAERC and creates AbilityEntity objects.
/// </summary>
public sealed class AbilityContext : Entitas.Context<AbilityEntity> {

    public AbilityContext()
        : base(
            AbilityComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Ability", AbilityComponentsLookup.componentNames, AbilityComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new AbilityEntity()
        ) {
    }
}

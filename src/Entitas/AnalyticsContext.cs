/// <summary>
/// Entitas context of analytics entities. AnalyticsComponentsLookup gives it the component count
/// and names, creation indices start at 0, and each entity gets safe retain counting.
/// </summary>
public sealed class AnalyticsContext : Entitas.Context<AnalyticsEntity> {

    public AnalyticsContext()
        : base(
            AnalyticsComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Analytics", AnalyticsComponentsLookup.componentNames, AnalyticsComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new AnalyticsEntity()
        ) {
    }
}

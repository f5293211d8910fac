/// <summary>
/// Bundles the two analytics time-remaining event systems, set then removed, into one feature.
/// </summary>
public sealed class AnalyticsEventSystems : Feature {

    public AnalyticsEventSystems(Contexts contexts) {
        Add(new AnalyticsTimeRemainingEventSystem(contexts));
        Add(new AnalyticsTimeRemainingRemovedEventSystem(contexts));
    }
}

/*
 * Groups the analytics systems: sending runs in the execute phase, and the currency earn and spend
 * cleanup runs in the cleanup phase.
 */
using Entitas;

public sealed class AnalyticsSystems : Feature {
    public AnalyticsSystems(Contexts contexts, Services services) {
        Add(new AnalyticsSendSystem(contexts, services));
        Add(new CurrencyAnalyticsCleanupSystem(contexts, services));
    }
}

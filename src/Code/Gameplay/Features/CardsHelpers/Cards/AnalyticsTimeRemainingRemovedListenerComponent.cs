/*
 * Entitas component holding an entity's list of IAnalyticsTimeRemainingRemovedListener instances;
 * null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnalyticsTimeRemainingRemovedListenerComponent : IComponent {

    public List<IAnalyticsTimeRemainingRemovedListener> value;
}

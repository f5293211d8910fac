/*
 * Entitas component storing IAnalyticsTimeRemainingListener subscribers; its list field defaults
 * to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnalyticsTimeRemainingListenerComponent : IComponent {

    public List<IAnalyticsTimeRemainingListener> value;
}

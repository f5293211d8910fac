/*
 * DontGenerate-marked Entitas components, each holding a null-until-assigned list of stats integer
 * subscribers.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class StatsAnyIntegerListenerComponent : IComponent {
    public List<IStatsAnyIntegerListener> value;
}

[DontGenerate(false)]
public sealed class StatsIntegerListenerComponent : IComponent {
    public List<IStatsIntegerListener> value;
}

/*
 * Entitas components in which each class holds the subscriber list for one pursuit listener
 * interface, so one entity can carry several kinds of callback. DontGenerate excludes each class
 * from Entitas code generation, and every value list stays null until it is assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class PursuitTimeRemainingListenerComponent : IComponent {
    public List<IPursuitTimeRemainingListener> value;
}

[DontGenerate(false)]
public sealed class PursuitTimeRemainingRemovedListenerComponent : IComponent {
    public List<IPursuitTimeRemainingRemovedListener> value;
}

[DontGenerate(false)]
public sealed class PursuitTimeScaleListenerComponent : IComponent {
    public List<IPursuitTimeScaleListener> value;
}

[DontGenerate(false)]
public sealed class PursuitTimeScaleRemovedListenerComponent : IComponent {
    public List<IPursuitTimeScaleRemovedListener> value;
}

/*
 * Entitas components that each hold a list of listener objects, for rocket launch, rocket launch
 * removed and transform listeners. The DontGenerate attribute excludes them from Entitas code
 * generation.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class RocketLaunchListenerComponent : IComponent {
    public List<IRocketLaunchListener> value;
}

[DontGenerate(false)]
public sealed class RocketLaunchRemovedListenerComponent : IComponent {
    public List<IRocketLaunchRemovedListener> value;
}

[DontGenerate(false)]
public sealed class TransformListenerComponent : IComponent {
    public List<ITransformListener> value;
}

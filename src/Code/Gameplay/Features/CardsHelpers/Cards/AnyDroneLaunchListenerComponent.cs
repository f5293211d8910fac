/*
 * Stores the IAnyDroneLaunchListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDroneLaunchListenerComponent : IComponent {

    public List<IAnyDroneLaunchListener> value;
}

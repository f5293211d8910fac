/*
 * Stores the IAnyGearsListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGearsListenerComponent : IComponent {

    public List<IAnyGearsListener> value;
}

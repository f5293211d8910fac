/*
 * Stores the IAnyMineElementListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyMineElementListenerComponent : IComponent {

    public List<IAnyMineElementListener> value;
}

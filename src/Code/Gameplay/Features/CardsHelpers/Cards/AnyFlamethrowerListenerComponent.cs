/*
 * Stores the IAnyFlamethrowerListener list for an entity, left null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyFlamethrowerListenerComponent : IComponent {

    public List<IAnyFlamethrowerListener> value;
}

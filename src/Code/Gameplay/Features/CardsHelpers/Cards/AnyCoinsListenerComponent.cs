/*
 * Stores the IAnyCoinsListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCoinsListenerComponent : IComponent {

    public List<IAnyCoinsListener> value;
}

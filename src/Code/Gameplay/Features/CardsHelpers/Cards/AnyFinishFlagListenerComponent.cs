/*
 * Keeps the IAnyFinishFlagListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyFinishFlagListenerComponent : IComponent {

    public List<IAnyFinishFlagListener> value;
}

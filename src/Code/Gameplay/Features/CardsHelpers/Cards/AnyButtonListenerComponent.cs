/*
 * Keeps the IAnyButtonListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyButtonListenerComponent : IComponent {

    public List<IAnyButtonListener> value;
}

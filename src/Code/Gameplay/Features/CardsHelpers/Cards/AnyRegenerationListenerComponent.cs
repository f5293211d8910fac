/*
 * Keeps the IAnyRegenerationListener objects registered on one entity; the list starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRegenerationListenerComponent : IComponent {

    public List<IAnyRegenerationListener> value;
}

/*
 * Keeps the IAnyEmptyShellsListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyEmptyShellsListenerComponent : IComponent {

    public List<IAnyEmptyShellsListener> value;
}

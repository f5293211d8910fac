/*
 * Keeps the IAnyChestStateListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyChestStateListenerComponent : IComponent {

    public List<IAnyChestStateListener> value;
}

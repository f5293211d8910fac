/*
 * Keeps the IAnyGameStateListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGameStateListenerComponent : IComponent {

    public List<IAnyGameStateListener> value;
}

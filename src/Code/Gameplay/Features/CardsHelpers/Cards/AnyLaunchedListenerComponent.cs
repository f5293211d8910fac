/*
 * Keeps the IAnyLaunchedListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyLaunchedListenerComponent : IComponent {

    public List<IAnyLaunchedListener> value;
}

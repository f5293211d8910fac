/*
 * Keeps the IAnyDroneHideListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyDroneHideListenerComponent : IComponent {

    public List<IAnyDroneHideListener> value;
}

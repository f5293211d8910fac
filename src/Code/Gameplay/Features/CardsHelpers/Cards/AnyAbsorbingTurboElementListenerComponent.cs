/*
 * Keeps the IAnyAbsorbingTurboElementListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAbsorbingTurboElementListenerComponent : IComponent {

    public List<IAnyAbsorbingTurboElementListener> value;
}

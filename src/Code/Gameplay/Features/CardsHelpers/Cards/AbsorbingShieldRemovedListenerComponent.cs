/*
 * Keeps the IAbsorbingShieldRemovedListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbsorbingShieldRemovedListenerComponent : IComponent {

    public List<IAbsorbingShieldRemovedListener> value;
}

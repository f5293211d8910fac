/*
 * Entitas component holding an entity's IAnyAbsorbingShieldElementListener instances; null until
 * assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAbsorbingShieldElementListenerComponent : IComponent {

    public List<IAnyAbsorbingShieldElementListener> value;
}

/*
 * Entitas component holding an entity's IAnyHealingShieldElementListener instances; null until
 * assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyHealingShieldElementListenerComponent : IComponent {

    public List<IAnyHealingShieldElementListener> value;
}

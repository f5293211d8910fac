/*
 * Entitas component holding an entity's IAbilityTriggerListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityTriggerListenerComponent : IComponent {

    public List<IAbilityTriggerListener> value;
}

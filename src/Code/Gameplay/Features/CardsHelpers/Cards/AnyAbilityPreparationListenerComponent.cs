/*
 * Entitas component holding an entity's IAnyAbilityPreparationListener instances; null until
 * assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAbilityPreparationListenerComponent : IComponent {

    public List<IAnyAbilityPreparationListener> value;
}

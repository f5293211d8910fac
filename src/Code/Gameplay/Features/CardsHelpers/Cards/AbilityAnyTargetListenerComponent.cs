/*
 * Entitas component holding an entity's IAbilityAnyTargetListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityAnyTargetListenerComponent : IComponent {

    public List<IAbilityAnyTargetListener> value;
}

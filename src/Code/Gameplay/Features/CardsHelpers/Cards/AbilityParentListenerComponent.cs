/*
 * Entitas component holding an entity's IAbilityParentListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityParentListenerComponent : IComponent {

    public List<IAbilityParentListener> value;
}

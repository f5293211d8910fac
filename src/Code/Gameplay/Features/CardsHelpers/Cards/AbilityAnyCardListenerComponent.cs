/*
 * Stores the IAbilityAnyCardListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityAnyCardListenerComponent : IComponent {

    public List<IAbilityAnyCardListener> value;
}

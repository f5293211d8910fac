/*
 * Stores the IAbilityGhostListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityGhostListenerComponent : IComponent {

    public List<IAbilityGhostListener> value;
}

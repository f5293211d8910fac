/*
 * Stores the IAbilityLevelListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityLevelListenerComponent : IComponent {

    public List<IAbilityLevelListener> value;
}

/*
 * Keeps the IAbilityPointTargetListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityPointTargetListenerComponent : IComponent {

    public List<IAbilityPointTargetListener> value;
}

/*
 * Keeps the IAbilityAnyTargetRemovedListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityAnyTargetRemovedListenerComponent : IComponent {

    public List<IAbilityAnyTargetRemovedListener> value;
}

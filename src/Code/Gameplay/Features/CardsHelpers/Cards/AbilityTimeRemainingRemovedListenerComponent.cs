/*
 * Keeps the IAbilityTimeRemainingRemovedListener objects registered on one entity; the list starts
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityTimeRemainingRemovedListenerComponent : IComponent {

    public List<IAbilityTimeRemainingRemovedListener> value;
}

/*
 * Entitas component storing IAbilityTimeScaleRemovedListener subscribers; its list field defaults
 * to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityTimeScaleRemovedListenerComponent : IComponent {

    public List<IAbilityTimeScaleRemovedListener> value;
}

/*
 * Entitas component storing IAbilityAnyCardRemovedListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityAnyCardRemovedListenerComponent : IComponent {

    public List<IAbilityAnyCardRemovedListener> value;
}

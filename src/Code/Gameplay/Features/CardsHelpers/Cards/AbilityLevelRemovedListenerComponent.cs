/*
 * Entitas component storing IAbilityLevelRemovedListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityLevelRemovedListenerComponent : IComponent {

    public List<IAbilityLevelRemovedListener> value;
}

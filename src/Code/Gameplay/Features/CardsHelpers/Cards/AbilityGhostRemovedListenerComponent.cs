/*
 * Entitas component storing IAbilityGhostRemovedListener subscribers; its list field defaults to
 * null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityGhostRemovedListenerComponent : IComponent {

    public List<IAbilityGhostRemovedListener> value;
}

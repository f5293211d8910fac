/*
 * Entitas component holding an entity's IAbilityTimeRemainingListener instances; null until
 * assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityTimeRemainingListenerComponent : IComponent {

    public List<IAbilityTimeRemainingListener> value;
}

/*
 * Entitas component holding an entity's IAbilityHandlerRemovedListener instances; null until
 * assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityHandlerRemovedListenerComponent : IComponent {

    public List<IAbilityHandlerRemovedListener> value;
}

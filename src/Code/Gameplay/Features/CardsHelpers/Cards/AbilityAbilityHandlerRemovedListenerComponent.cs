/*
 * Entitas component holding an entity's list of IAbilityAbilityHandlerRemovedListener instances;
 * null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityAbilityHandlerRemovedListenerComponent : IComponent {

    public List<IAbilityAbilityHandlerRemovedListener> value;
}

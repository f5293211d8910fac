/*
 * Keeps the IAbilityAbilityTargetListener objects registered on one entity; the list starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityAbilityTargetListenerComponent : IComponent {

    public List<IAbilityAbilityTargetListener> value;
}

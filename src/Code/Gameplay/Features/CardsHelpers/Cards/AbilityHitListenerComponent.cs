/*
 * Keeps the IAbilityHitListener objects registered on one entity; starts null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AbilityHitListenerComponent : IComponent {

    public List<IAbilityHitListener> value;
}

/*
 * Entitas component holding an entity's IAnyRewardsQuantityListener instances; null until
 * assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRewardsQuantityListenerComponent : IComponent {

    public List<IAnyRewardsQuantityListener> value;
}

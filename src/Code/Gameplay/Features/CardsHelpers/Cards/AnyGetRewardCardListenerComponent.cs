/*
 * Entitas component holding an entity's IAnyGetRewardCardListener instances; null until assigned.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyGetRewardCardListenerComponent : IComponent {

    public List<IAnyGetRewardCardListener> value;
}

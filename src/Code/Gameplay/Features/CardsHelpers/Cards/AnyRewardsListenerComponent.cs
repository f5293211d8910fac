/*
 * Entitas component storing IAnyRewardsListener subscribers; list defaults to null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRewardsListenerComponent : IComponent {

    public List<IAnyRewardsListener> value;
}

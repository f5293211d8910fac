/*
 * Stores the IAnyRewardCardResultListener list for an entity, left null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyRewardCardResultListenerComponent : IComponent {

    public List<IAnyRewardCardResultListener> value;
}

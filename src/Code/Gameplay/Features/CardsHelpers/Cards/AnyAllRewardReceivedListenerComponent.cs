/*
 * Stores the IAnyAllRewardReceivedListener list for an entity, left null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyAllRewardReceivedListenerComponent : IComponent {

    public List<IAnyAllRewardReceivedListener> value;
}

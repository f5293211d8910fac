/*
 * Stores the IAnyCarHealingListener list for an entity, null until set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class AnyCarHealingListenerComponent : IComponent {

    public List<IAnyCarHealingListener> value;
}

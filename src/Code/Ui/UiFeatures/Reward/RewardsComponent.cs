/*
 * List of reward results on the rewards UI entity, revealed from the end using the quantity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Any)]
public sealed class RewardsComponent : IComponent {
    public List<BaseRewardCardResult> value;
}

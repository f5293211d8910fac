/*
 * Card component holding a reward result; listeners on any entity hear every change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card, Event(EventTarget.Any)]
public sealed class RewardCardResultComponent : IComponent {
    public BaseRewardCardResult value;
}

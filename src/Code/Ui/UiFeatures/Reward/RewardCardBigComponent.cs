/*
 * Marks the large card shown for the reward being revealed now.
 */
using Entitas;

[Card]
public sealed class RewardCardBigComponent : IComponent { }

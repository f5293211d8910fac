/*
 * Card flag telling a big reward card to finish showing quickly; only that entity's listeners
 * fire.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card, Event(EventTarget.Self)]
public sealed class RewardCardShowFastComponent : IComponent { }

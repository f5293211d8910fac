/*
 * Float TimeRemaining component shared by thirteen contexts, with Self events when set and when
 * removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Meta, Car, Scenario, Game, Ui, Pursuit, Proposal, Shop,
    Vibration, Analytics, Sound, Mission]
[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class TimeRemainingComponent : IComponent { public float value; }

using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Entitas.VisualDebugging.Unity;

/// Helpful to decribe between entities
/// Contain cards, which is belonged to exact car
[Car, DontDrawComponent]
[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public class CarCardsComponent : IComponent
{
    /// <summary>
    /// Keyed by card type, so a car holds at most one card entity per type.
    /// </summary>
    public Dictionary<CardType, CardEntity> value;
}

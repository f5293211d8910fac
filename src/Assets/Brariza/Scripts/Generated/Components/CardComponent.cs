/*
 * Card type shared by the card, motion, ability and UI contexts; listeners on any entity hear it
 * added or removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
[Card, Motion, Ability, Ui]
public sealed class CardComponent : IComponent {

    // CardType
    public CardType type;
}

/*
 * Scroll position index for Card, Ui and Shop entities; setting and removing it notify that
 * entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Card, Ui, Shop, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
    public sealed class ActiveInScrollComponent : IComponent
    {
        public int index;
    }

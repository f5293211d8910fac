/*
 * Back-reference to a slot entity in the Shell, Car and Card contexts; its addition and removal
 * notify any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shell, Car, Card, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
    public sealed class SlotHandlerComponent : IComponent
    {
        public SlotEntity handler;
    }

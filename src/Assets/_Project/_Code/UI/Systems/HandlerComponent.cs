/*
 * Component in nine contexts that holds a CarEntity; listeners fire when it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Card, Ability, Ui, Motion, Emitter, Game, Bot, Sound]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class HandlerComponent : IComponent
{
    public CarEntity value;
}

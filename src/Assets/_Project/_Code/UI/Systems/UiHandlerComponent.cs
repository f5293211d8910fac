/*
 * Points entities in nine contexts at their owning UiEntity; it raises events for both self and
 * any-target listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Shop, Car, Card, Ui, Sound, Meta, Game, Shell, Mission]
[Event(EventTarget.Self), Event(EventTarget.Any)]
public sealed class UiHandlerComponent : IComponent
{
    public UiEntity handler;
}

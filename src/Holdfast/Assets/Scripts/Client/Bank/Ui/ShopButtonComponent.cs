/*
 * Holds a shop button's data; an any-entity event fires when it changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Any)]
public sealed class ShopButtonComponent : IComponent
{
    public ShopButtonData value;
}

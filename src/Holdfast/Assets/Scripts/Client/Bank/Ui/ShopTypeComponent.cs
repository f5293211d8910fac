/*
 * Shop type on a ui entity; an any-entity event fires when it changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Event(EventTarget.Any)]
public sealed class ShopTypeComponent : IComponent
{
    public ShopType value;
}

/*
 * Shop item data carried by a shop entity; addition notifies Any listeners.
 */
using Entitas.CodeGeneration.Attributes;

[Shop]
[Event(EventTarget.Any)]
public sealed class ShopItemDataComponent : Entitas.IComponent
{    
    public BaseShopItemData value;
}

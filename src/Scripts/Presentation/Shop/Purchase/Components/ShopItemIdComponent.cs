/*
 * Product id used to look up a price and to request a purchase.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop]
    public sealed class ShopItemIdComponent : IComponent
    {
        public string value;
    }

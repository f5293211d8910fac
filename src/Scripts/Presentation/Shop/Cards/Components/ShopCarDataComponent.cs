/*
 * Shop-context holder for a SavedShopCar value; changes notify that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop, Event(EventTarget.Self)]
    public sealed class ShopCarDataComponent : IComponent
    {
        public SavedShopCar value;
    }

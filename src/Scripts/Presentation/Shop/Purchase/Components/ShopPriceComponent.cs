/*
 * Price text from the items repository; changes notify that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop, Event(EventTarget.Self)]
    public sealed class ShopPriceComponent : IComponent
    {
        public string value;
    }

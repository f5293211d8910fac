/*
 * SavedShopCard for a shop cell, attached by CreateBankCellsCardSystem; changes notify the
 * entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop, Event(EventTarget.Self)]
    public sealed class ShopCardDataComponent : IComponent
    {
        public SavedShopCard value;
    }

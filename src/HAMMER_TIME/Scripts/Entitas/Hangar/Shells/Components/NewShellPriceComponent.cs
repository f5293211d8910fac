/*
 * Price carried by the new-shell entity; changes notify that entity's own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shell, Event(EventTarget.Self)]
    public sealed class NewShellPriceComponent : IComponent
    {
        public int price;
    }

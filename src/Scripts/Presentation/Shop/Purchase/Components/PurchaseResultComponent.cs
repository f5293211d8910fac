/*
 * Outcome of a purchase on a shop entity, one of three states; setting it notifies that entity's
 * own listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

    [Shop, Event(EventTarget.Self)]
    public sealed class PurchaseResultComponent : IComponent
    {
        public Type value;

        public enum Type
        {
            Success,
            Fail,
            ProductNotLoaded
        }
    }

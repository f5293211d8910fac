using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Feature.Shop
{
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
}

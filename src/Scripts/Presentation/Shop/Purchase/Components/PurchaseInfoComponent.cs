/*
 * Shop-context holder for an LLPurchaseCallbackInfo value; no events are generated for it.
 */
using Entitas;

    [Shop]
    public sealed class PurchaseInfoComponent : IComponent
    {
        public LLPurchaseCallbackInfo value;
    }

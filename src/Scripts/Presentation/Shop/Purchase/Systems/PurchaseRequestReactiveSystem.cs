/*
 * Turns purchase requests into store calls. Each shop entity that gains PurchaseRequested and has
 * a ShopItemId triggers ShopService.PurchaseProduct with that id.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class PurchaseRequestReactiveSystem : ReactiveSystem<ShopEntity>
    {
        readonly ShopService shopService;

        public PurchaseRequestReactiveSystem(Contexts contexts, Services services) : base(contexts.shop)
        {
            shopService = services.ShopService;
        }

        protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context)
        {
            return context.CreateCollector(ShopMatcher.PurchaseRequested);
        }

        protected override bool Filter(ShopEntity entity)
        {
            // A request on an entity that has no item id is dropped.
            return entity.hasShopItemId && entity.isPurchaseRequested;
        }

        protected override void Execute(List<ShopEntity> entities)
        {
            foreach (ShopEntity entity in entities)
                shopService.PurchaseProduct(entity.shopItemId.value);
        }
    }

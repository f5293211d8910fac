/*
 * Fills in display prices. When a shop entity gets or replaces ShopItemId and has no price yet, it
 * looks the id up in the shop items repository. The price is added only if the product is
 * Available.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class ShopItemPriceUpdateSystem : ReactiveSystem<ShopEntity>
    {
        readonly ShopItemsRepository itemsRepository;

        public ShopItemPriceUpdateSystem(Contexts contexts, Services services) : base(contexts.shop)
        {
            itemsRepository = services.ShopService.ItemsRepository;
        }

        protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context)
        {
            return context.CreateCollector(ShopMatcher.ShopItemId);
        }

        protected override bool Filter(ShopEntity entity)
        {
            // Entities that already have a price are skipped, so a replaced id does not refresh an
            // existing price.
            return entity.hasShopItemId && !entity.hasShopPrice;
        }

        protected override void Execute(List<ShopEntity> entities)
        {
            // Any other product state leaves the entity without a price until its ShopItemId is
            // added or replaced again.
            foreach (ShopEntity entity in entities)
                if (itemsRepository.TryGetProductPrice(entity.shopItemId.value, out string price) ==
                    ShopItemsRepository.ProductState.Available)
                    entity.AddShopPrice(price);
        }
    }

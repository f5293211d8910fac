/*
 * Builds the card shop screen when a UI entity has a Shop screen with the Card shop type. It first
 * asks the card data to try regenerating cards. It then creates a header cell carrying the card
 * refresh timer. For each saved filtered card it creates a shop cell and a Card-context icon
 * entity linked to that cell. Cells and icons are flagged for pooled views, and cells are tied to
 * the triggering UI entity.
 */
using System.Collections.Generic;
using Entitas;


    public sealed class CreateBankCellsCardSystem : ReactiveSystem<UiEntity>
    {
        readonly BankService bankService;
        readonly ShopData shopData;
        readonly ITimeService timeService;
        readonly PrefsService prefsService;
        readonly ShopContext shopContext;
        readonly CardContext cardContext;


        public CreateBankCellsCardSystem(Contexts contexts, Services services) : base(contexts.ui)
        {
            shopData = Data.ShopData;
            bankService = services.BankService;
            timeService = services.TimeService;
            prefsService = services.PrefsService;
            shopContext = contexts.shop;
            cardContext = contexts.card;
        }

        protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
        {
            // Either component arriving fires the trigger. Filter then requires both, with the
            // matching values, so the order in which they are added does not matter.
            return context.CreateCollector(
                UiMatcher.Screen.Added(),
                UiMatcher.ShopType.Added());
        }

        protected override bool Filter(UiEntity entity)
        {
            return entity.hasScreen && entity.hasShopType &&
                   entity.screen.type == ScreenType.Shop && entity.shopType.value == ShopType.Card;
        }

        protected override void Execute(List<UiEntity> entities)
        {
            // Only the first collected UI entity is used, and it becomes the UI handler for every
            // cell.
            UiEntity uiEntity = entities[0];
            // Regeneration runs before RemainingTime and SavedFilteredCards are read, so the
            // header timer and the cells reflect its result.
            shopData.cards.TryRegenerateCards();

            ShopEntity shopCellsEntity = shopContext.CreateEntity();
            shopCellsEntity.isBankCell = true;
            shopCellsEntity.AddAsset(Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.ShopCardHeader]);
            // ReduceShopTimeSystem counts this timer down each frame and removes it once it
            // reaches zero or below.
            shopCellsEntity.AddTimeRemaining(shopData.cards.RemainingTime);
            shopCellsEntity.AddUiHandler(uiEntity);

            for (int i = 0; i < shopData.cards.SavedFilteredCards.Count; i++)
            {
                SavedShopCard savedCard = shopData.cards.SavedFilteredCards[i];
                
                CardData cardData = Data.Cards.GetCardData(savedCard.type);
                
                ShopEntity cellEntity = shopContext.CreateEntity();
                cellEntity.isBankCell = true;
                // Free and Ads cards are both flagged as free cards; only Currency cards are not.
                cellEntity.isFreeCard = savedCard.shopCardType != ShopCardType.Currency;
                // A shopCardType other than these three gets no asset in this switch.
                switch (savedCard.shopCardType)
                {
                    case ShopCardType.Currency:
                        cellEntity.AddAsset(Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.ShopCard]);
                        break;
                    
                    case ShopCardType.Free:
                        cellEntity.AddAsset(
                            Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.ShopCardFree]);
                        break;
                    
                    case ShopCardType.Ads:
                        cellEntity.AddAsset(
                            Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.ShopCardFree]);
                        // Reads the absolute open time that FreeItemsPersistSystem stores as
                        // remaining time plus a timestamp. A value of zero or less means no timer
                        // is restored.
                        long openTime = prefsService.GetLong("K_FREE_CARD_OPEN_TIME");
                        if (openTime > 0)
                        {
                            // Converts the stored time back to a remaining time. For example, a
                            // stored 1,003,600 with a current timestamp of 1,003,000 gives 600. An
                            // open time already in the past yields a negative value, which
                            // ReduceShopTimeSystem removes on its next run.
                            openTime -= timeService.Timestamp();
                            cellEntity.AddTimeRemaining(openTime);
                        }
                        break;
                } 
                
                cellEntity.AddUiHandler(uiEntity);
                cellEntity.AddShopCardData(savedCard);
                // The loop index becomes the cell's scroll position.
                cellEntity.AddActiveInScroll(i);
                cellEntity.isPoolView = true;
                
                CardEntity iconEntity = cardContext.CreateEntity();
                iconEntity.AddAsset(Data.Assets.screens[ScreenType.Shop].elements[ScreenElementType.Card]);
                // The icon lives in the Card context and reaches its shop cell through
                // ShopCardHandler.
                iconEntity.AddShopCardHandler(cellEntity);
                iconEntity.AddLevel(cardData.Level);
                iconEntity.AddQuantity(cardData.Quantity, cardData.LevelQuantity);
                iconEntity.AddCard(cardData.type);
                iconEntity.isPoolView = true;
            }
        }
    }

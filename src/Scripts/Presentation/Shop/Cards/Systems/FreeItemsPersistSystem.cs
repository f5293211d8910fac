/*
 * Saves when a free shop item next opens. It handles shop entities flagged as free coins, gems,
 * chest or card that also have FreeItemGet and a positive time remaining. For each one it stores
 * the remaining time plus the server timestamp in prefs, under a key for that item type.
 * CreateBankCellsCardSystem reads the card key back to restore the timer.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class FreeItemsPersistSystem : ReactiveSystem<ShopEntity>
    {
        readonly PrefsService prefsService;
        readonly TimeValidationService timeValidationService;

        public FreeItemsPersistSystem(Contexts contexts, Services services) : base(contexts.shop)
        {
            prefsService = services.PrefsService;
            timeValidationService = services.TimeValidationService;
        }

        protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context)
        {
            // Fires when either TimeRemaining or FreeItemGet is added, so the two may arrive in
            // either order.
            return context.CreateCollector(
                ShopMatcher.TimeRemaining.Added(),
                ShopMatcher.FreeItemGet.Added());
        }

        protected override bool Filter(ShopEntity entity)
        {
            return (entity.isFreeCoins || entity.isFreeGems || entity.isFreeChest || entity.isFreeCard) &&
                   entity.hasTimeRemaining && entity.timeRemaining.value > 0 &&
                   entity.isFreeItemGet;
        }

        protected override void Execute(List<ShopEntity> entities)
        {
            // One server timestamp is read for each batch and shared by all its entities.
            long serverTimestamp = timeValidationService.ServerTimestamp();
            for (int i = 0, n = entities.Count; i < n; i++)
            {
                // The checks run in the order coins, gems, chest, card, so an entity with several
                // flags is saved only under the first key that matches. Example: 3600.7 remaining
                // at server time 1,000,000 stores 1,003,600, because the cast drops the fraction.
                if (entities[i].isFreeCoins)
                    prefsService.SetLong("K_FREE_COINS_OPEN_TIME", (long) entities[i].timeRemaining.value + serverTimestamp);
                
                else if (entities[i].isFreeGems)
                    prefsService.SetLong("K_FREE_GEMS_OPEN_TIME", (long) entities[i].timeRemaining.value + serverTimestamp);
                
                else if (entities[i].isFreeChest)
                    prefsService.SetLong("K_FREE_CHEST_OPEN_TIME", (long) entities[i].timeRemaining.value + serverTimestamp);
                
                else if (entities[i].isFreeCard)
                    prefsService.SetLong("K_FREE_CARD_OPEN_TIME", (long) entities[i].timeRemaining.value + serverTimestamp);
            }
        }
    }

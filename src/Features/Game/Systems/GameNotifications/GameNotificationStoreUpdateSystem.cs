/*
 * Requests a store notification refresh for each free-item shop entity that gets FreeItemGet or
 * GameNotificationUpdate added. The filter keeps only entities flagged as free coins, gems, chest
 * or card, and Execute maps each one to its matching store notification type. Unlike the mission
 * and league systems, one update request is issued per entity, so two free items in one batch give
 * two requests.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameNotificationStoreUpdateSystem : ReactiveSystem<ShopEntity> {
    private readonly GameService gameService;

    public GameNotificationStoreUpdateSystem(Contexts contexts, Services services) : base(contexts.shop) {
        gameService = services.GameService;
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.FreeItemGet.Added(), ShopMatcher.GameNotificationUpdate.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        var isFreeEntity = entity.isFreeCoins || entity.isFreeGems || entity.isFreeChest || entity.isFreeCard;
        return isFreeEntity && (entity.isFreeItemGet || entity.isGameNotificationUpdate);
    }

    protected override void Execute(List<ShopEntity> entities) {
        for (int i = 0; i < entities.Count; i++) {
            var type = GetNotificationTypeByFreeItem(entities[i]);

            if (type == GameNotificationType.None)
                continue;

            gameService.CreateGameNotificationUpdate(type);
        }
    }

    /// <summary>
    /// Checks the flags in the order coins, gems, chest, card and returns the first match, so an
    /// entity flagged as both free coins and free card yields StoreFreeCoins.
    /// </summary>
    private GameNotificationType GetNotificationTypeByFreeItem(ShopEntity shopEntity) {
        var type = GameNotificationType.None;

        if (shopEntity.isFreeCoins) {
            type = GameNotificationType.StoreFreeCoins;
        }
        else if (shopEntity.isFreeGems) {
            type = GameNotificationType.StoreFreeGems;
        }
        else if (shopEntity.isFreeChest) {
            type = GameNotificationType.StoreFreeChests;
        }
        else if (shopEntity.isFreeCard) {
            type = GameNotificationType.StoreFreeCard;
        }

        return type;
    }
}

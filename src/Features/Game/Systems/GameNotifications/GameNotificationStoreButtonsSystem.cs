/*
 * Publishes free-item notifications for shop buttons as their shop type is set. Each UI entity
 * that has a ShopButton and gets a ShopType is mapped to one of the four store notification types,
 * the bank service counts that shop's free items, and one notification with that count is created
 * per button.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameNotificationStoreButtonsSystem : ReactiveSystem<UiEntity> {
    private readonly GameContext gameContext;
    private readonly GameService gameService;
    private readonly BankService bankService;

    public GameNotificationStoreButtonsSystem(Contexts contexts, Services services) : base(contexts.ui) {
        gameContext = contexts.game;

        gameService = services.GameService;
        bankService = services.BankService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.ShopType.Added());
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasShopButton;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            var shopType = e.shopType.value;
            var type = GetNotificationTypeByShopType(shopType);

            // The free count is asked for before the type check, so the bank is queried even for
            // shop types that end up skipped.
            var freeItemsCount = bankService.GetCountFreeItems(shopType);

            if (type == GameNotificationType.None)
                continue;

            gameService.CreateGameNotification(type, freeItemsCount);
        }
    }

    /// <summary>
    /// Maps Chest, Coin, Gem and Card shops to their free-item notification types; any other shop
    /// type falls through to None, which Execute skips.
    /// </summary>
    GameNotificationType GetNotificationTypeByShopType(ShopType shopType) {
        var type = GameNotificationType.None;
        switch (shopType) {
            case ShopType.Chest:
                type = GameNotificationType.StoreFreeChests;
                break;
            case ShopType.Coin:
                type = GameNotificationType.StoreFreeCoins;
                break;
            case ShopType.Gem:
                type = GameNotificationType.StoreFreeGems;
                break;
            case ShopType.Card:
                type = GameNotificationType.StoreFreeCard;
                break;
        }

        return type;
    }
}

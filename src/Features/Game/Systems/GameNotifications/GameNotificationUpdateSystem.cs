/*
 * Turns a game entity flagged GameNotificationUpdate into a fresh notification with a current
 * count. For each such entity that also holds a GameNotification type, it picks a count source by
 * type and creates a new notification through GameService. League, mission and store types take
 * the quantity GameService holds, while card and car types count entities in three groups built
 * once in the constructor and kept current by Entitas as flags change.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameNotificationUpdateSystem : ReactiveSystem<GameEntity>
{
    private readonly GameService gameService;
    
    private readonly IGroup<CardEntity> newCards;
    private readonly IGroup<ShellEntity> newScrollShells;
    private readonly IGroup<SlotEntity> newSlotShells;  

    public GameNotificationUpdateSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        gameService = services.GameService;
        
        // New cards that are active in the scroll.
        newCards = contexts.card.GetGroup(CardMatcher.AllOf(
            CardMatcher.Card, CardMatcher.New, CardMatcher.ActiveInScroll));
        // New shells that have a scroll index; counted for the Cars type.
        newScrollShells = contexts.shell.GetGroup(ShellMatcher.AllOf(
            ShellMatcher.Shell, ShellMatcher.New, ShellMatcher.ScrollIndex));
        
        // New slots; only the combined CardsAndCars count includes them.
        newSlotShells = contexts.slot.GetGroup(SlotMatcher.AllOf(
            SlotMatcher.Slot, SlotMatcher.New));
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.GameNotificationUpdate.Added());
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isGameNotificationUpdate && entity.hasGameNotification;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        for (var i = 0; i < entities.Count; i++)
        {
            var notificationType = entities[i].gameNotification.value;

            var count = 0;
            switch (notificationType)
            {
                case GameNotificationType.League:
                case GameNotificationType.Store:
                case GameNotificationType.StoreFreeChests:
                case GameNotificationType.StoreFreeCoins:
                case GameNotificationType.StoreFreeGems:
                case GameNotificationType.StoreFreeCard:
                case GameNotificationType.Missions:
                    // Reads the stored quantity through the shared Services instance rather than
                    // the injected gameService field.
                    count = Services.sharedInstance.GameService.GetGameNotificationQuantity(notificationType);
                    break;
                case GameNotificationType.Cards:
                    count = newCards.count;
                    break;
                case GameNotificationType.Cars:
                    count = newScrollShells.count;
                    break;
                // Sums all three groups: for example 2 new cards, 1 new scroll shell and 3 new
                // slots give a count of 6.
                case GameNotificationType.CardsAndCars:
                    count = newCards.count + newScrollShells.count + newSlotShells.count;
                    break;
            }

            // Types not listed in the switch keep a count of 0 but still produce a notification.
            gameService.CreateGameNotification(notificationType, count);
        }
    }
}

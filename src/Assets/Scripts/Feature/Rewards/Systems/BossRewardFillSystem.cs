/*
 * Fills a boss reward popup with a cell for every card and every car whose unlock boss level
 * equals the current boss level. Each cell is a new card or car entity given the popup's cell
 * asset, the popup as UI handler, and the card or car type; the unlock sound plays once per batch.
 */
using Entitas;
using Entitas.Unity;

public sealed class BossRewardFillSystem : ReactiveSystem<UiEntity>
{
    private readonly CarContext carContext;
    private readonly CardContext cardContext;
    private readonly BossContext bossContext;

    private readonly SoundService soundService;

    public BossRewardFillSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        carContext = contexts.car;
        cardContext = contexts.card;
        bossContext = contexts.boss;
        soundService = services.SoundService;
    }

    
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        // Reacts to popup addition; the filter keeps only boss reward popups.
        return context.CreateCollector(UiMatcher.Popup);
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasPopup && entity.popup.type == PopupType.BossReward;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities)
    {
        soundService.PlaySound("ui_gameresult_boss_unlock_content");
        for (int i = 0, count = entities.Count; i < count; i++)
        {
            Boss boss = Data.Bot.GetBossData(Data.Bot.CurrentBossLevel);

#region Ability
            // Matches against the boss context's level; when nothing matches, no ability cells
            // appear.
            var visibleAbilities = Data.Cards.cards.FindAll(c => c.bossLevelForUnlock == bossContext.bossLevel.value);
            foreach (var ability in visibleAbilities)
            {
                CardEntity cardEntity = cardContext.CreateEntity();
                // The cell prefab comes from this popup type's element table.
                cardEntity.AddAsset(Data.Assets.popups[entities[i].popup.type].elements[ScreenElementType.BossRewardCellAbility]);
                cardEntity.AddUiHandler(entities[i]);
                cardEntity.AddCard(ability.type);
            }
#endregion
            
#region Cars
            // Same rule as abilities, applied to cars.
            var visibleCars = Data.Cars.cars.FindAll(c => c.bossLevelForUnlock == bossContext.bossLevel.value);
            foreach (var carData in visibleCars)
            {
                CarEntity carEntity = carContext.CreateEntity();
                carEntity.AddAsset(Data.Assets.popups[entities[i].popup.type].elements[ScreenElementType.BossRewardCellCar]);
                carEntity.AddUiHandler(entities[i]);
                carEntity.AddCarType(carData.type);
            }
#endregion
        }
    }
}

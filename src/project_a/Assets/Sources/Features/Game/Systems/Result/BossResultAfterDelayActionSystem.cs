/*
 * Decides what follows the boss result screen once its delay ends. When DelayTime is removed from
 * the BossResult screen entity, it requests an interval ad and then reads the place of the single
 * player finish entity. A first place at a boss level that unlocks at least one card and at least
 * one car opens the BossReward popup; any other outcome returns to the hangar.
 */
using System.Collections.Generic;
using Entitas;
using QuadeRen;

public sealed class BossResultAfterDelayActionSystem : ReactiveSystem<UiEntity> {
    private readonly UiContext uiContext;
    private readonly BossContext bossContext;
    private readonly IGroup<GameEntity> playerFinishDataGroup;
    private readonly GameService gameService;
    
    public BossResultAfterDelayActionSystem(Contexts contexts, Services services) : base(contexts.ui) {
        uiContext = contexts.ui;
        bossContext = contexts.boss;
        playerFinishDataGroup = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Player, GameMatcher.Place));
        gameService = services.GameService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.DelayTime.Removed());
    }

    protected override bool Filter(UiEntity entity) {
        // The screen must still lack DelayTime at execution, so a delay added again before this
        // runs keeps the screen waiting.
        return entity.hasScreen && entity.screen.type == ScreenType.BossResult && !entity.hasDelayTime;
    }

    protected override void Execute(List<UiEntity> entities) {
       // The ad callback does nothing, and the code below does not depend on its result.
       QuadeRen.QuadeRenMgr.showAD("intervalboss",
                   (statusss) =>
                   {
                   });
       
        // Requires exactly one game entity with both Player and Place.
        var playerPlace = playerFinishDataGroup.GetSingleEntity().place.value;

        // For example, winning a boss level where two cards but no car unlock takes the else
        // branch and goes to the hangar.
        if (playerPlace == 1 &&
            Data.Cards.cards.FindAll(c => c.bossLevelForUnlock == bossContext.bossLevel.value).Count > 0 &&
            Data.Cars.cars.FindAll(c => c.bossLevelForUnlock == bossContext.bossLevel.value).Count > 0) {
            var popupEntity = uiContext.CreateEntity();
            popupEntity.AddPopup(PopupType.BossReward);
            popupEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.UiRoot, false);
            popupEntity.AddAsset(Data.Assets.popups[PopupType.BossReward].popup);
            popupEntity.isBlur = true;
        }
        else {
            gameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
        }
    }
}

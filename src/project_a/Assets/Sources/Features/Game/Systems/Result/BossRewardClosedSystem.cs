using System.Collections.Generic;
using Entitas;

// The boss reward popup is closed: the game goes on to the hangar, as after a boss result without a reward.
public sealed class BossRewardClosedSystem : ReactiveSystem<UiEntity> {
    private readonly GameService gameService;

    public BossRewardClosedSystem(Contexts contexts, Services services) : base(contexts.ui) {
        gameService = services.GameService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.Destroyed.Added());
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasPopup && entity.popup.type == PopupType.BossReward && entity.isDestroyed;
    }

    protected override void Execute(List<UiEntity> entities) {
        gameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
    }
}

/*
 * When a ModeSelect popup UI entity is destroyed, strips every game mode entity that has a View of
 * its UiHandler and Asset and destroys that view through the view service.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ModeSelectButtonRemoveViewSystem : ReactiveSystem<UiEntity> {

    private readonly IGroup<GameEntity> modesWithView;
    private readonly List<GameEntity> modesBuffer;

    private readonly IViewService viewService;

    public ModeSelectButtonRemoveViewSystem(Contexts contexts, Services services) : base(contexts.ui) {
        modesWithView = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.GameMode, GameMatcher.View));
        modesBuffer = new List<GameEntity>();

        viewService = services.ViewService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.Destroyed);
    }

    protected override bool Filter(UiEntity entity) {
        return entity.isDestroyed && entity.hasPopup && entity.popup.type == PopupType.ModeSelect;
    }

    protected override void Execute(List<UiEntity> entities) {
        // Uses a buffered copy since destroying views may change group membership; each such mode
        // must have UiHandler and Asset, as Entitas throws when removing an absent component.
        foreach (GameEntity mode in modesWithView.GetEntities(modesBuffer)) {
            mode.RemoveUiHandler();
            mode.RemoveAsset();
            viewService.DestroyView(mode);
        }
    }
}

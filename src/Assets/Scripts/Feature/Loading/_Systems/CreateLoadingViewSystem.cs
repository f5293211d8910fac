/*
 * Turns on the touch blocker and attaches the loading view under the late UI root when the loading
 * flag is set on an entity that has no view yet.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CreateLoadingViewSystem : ReactiveSystem<UiEntity>
{
    private readonly UiContext uiContext;

    public CreateLoadingViewSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        uiContext = contexts.ui;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Loading);
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.isLoading && !entity.hasView;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        UiEntity loading_entity = entities[0];
        // Setting this flag is what makes BlockUserTouchSystem add the blocking view.
        uiContext.isBlockUserTouch = true;
        loading_entity.AddAsset(Data.Assets.loadingView);
        loading_entity.AddParent(GameController.Instance.LateUiRoot, false);
    }
}

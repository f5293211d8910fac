/*
 * Releases the touch blocker by marking the block-touch entity destroyed when the loading entity
 * is destroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LoadingCheckDestroySystem : ReactiveSystem<UiEntity>
{
    private readonly UiContext uiContext;

    public LoadingCheckDestroySystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        uiContext = contexts.ui;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Destroyed);
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.isLoading;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        // Expects the block-touch entity to exist, as CreateLoadingViewSystem sets it when loading
        // starts.
        uiContext.blockUserTouchEntity.isDestroyed = true;
    }
}

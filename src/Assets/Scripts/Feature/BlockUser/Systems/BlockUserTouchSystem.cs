/*
 * Gives the unique touch-blocking entity its blocking view asset, placed under the late UI root,
 * as soon as the flag is set.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BlockUserTouchSystem : ReactiveSystem<UiEntity>
{
    public BlockUserTouchSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
    }
    
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.BlockUserTouch.Added());
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.isBlockUserTouch;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        // The flag is unique, so the batch holds at most this one entity.
        UiEntity entity = entities[0];
        entity.AddAsset(Data.Assets.blockInputView);
        entity.AddParent(GameController.Instance.LateUiRoot, false);
    }
}

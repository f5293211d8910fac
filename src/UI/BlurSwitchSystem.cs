/*
 * Gives UI and game entities that gain Blur a BlurOrder above every existing one. It also keeps
 * the camera post-effect blur on while any non-destroyed entity in either context has Blur. Each
 * batch of Blur additions or removals reads all non-destroyed entities that already have a
 * BlurOrder and sorts them ascending with PostEffectParentSystem's comparer. It then orders the
 * newcomers and finally updates the camera flag.
 */
using System.Collections.Generic;
using Entitas;

[Ui, Game]
public sealed class BlurOrderComponent : IComponent { public int value; }

public sealed class BlurSwitchSystem : MultiReactiveSystem<IBlurrableEntity, Contexts>
{
	private readonly MultiContextGroup<IBlurrableEntity> blurrableViews;
	private readonly MultiContextGroup<IBlurrableEntity> orderedViews;
	private readonly List<IBlurrableEntity>              orderedViewsBuffer;
	private readonly PostEffectParentSystem.BlurOrderComparer comparer;
	private readonly CameraContext         cameraContext;

	public BlurSwitchSystem(Contexts contexts, Services services) : base(contexts)
	{
		blurrableViews     = new MultiContextGroup<IBlurrableEntity>();
		blurrableViews.Add<UiEntity>(contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Blur).NoneOf(UiMatcher.Destroyed)));
		blurrableViews.Add<GameEntity>(contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Blur).NoneOf(GameMatcher.Destroyed)));

		orderedViews            = new MultiContextGroup<IBlurrableEntity>();
		orderedViews.Add<UiEntity>(contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.BlurOrder).NoneOf(UiMatcher.Destroyed)));
		orderedViews.Add<GameEntity>(contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.BlurOrder).NoneOf(GameMatcher.Destroyed)));

		orderedViewsBuffer = new List<IBlurrableEntity>();

		comparer = new PostEffectParentSystem.BlurOrderComparer();

		cameraContext = contexts.camera;
	}
    
	protected override ICollector[] GetTrigger(Contexts contexts)
	{
		return new ICollector[]
			   {
				   contexts.ui.CreateCollector(UiMatcher.Blur.AddedOrRemoved()),
				   contexts.game.CreateCollector(GameMatcher.Blur.AddedOrRemoved()),
			   };
	}

	/// <summary>
	/// Entities that lost Blur are kept too; they are skipped by the isBlur check below.
	/// </summary>
	protected override bool Filter(IBlurrableEntity entity) => true;

	protected override void Execute(List<IBlurrableEntity> entities)
	{
		orderedViews.GetEntities(orderedViewsBuffer);
		orderedViewsBuffer.Sort(comparer);

		foreach (var entity in entities)
		{
			if (entity.isBlur && !entity.hasBlurOrder)
			{
				// The last sorted entry holds the largest order. Existing orders 0 and 2 give the
				// new entity 3; with no ordered entities it gets 0. An entity that already has an
				// order keeps it.
				entity.AddBlurOrder(orderedViewsBuffer.Count == 0 ? 0 : orderedViewsBuffer.LastObject().blurOrder.value + 1);
			}
		}

		// Taken from the live group after the loop, so it reflects both additions and removals in
		// this batch.
		cameraContext.postEffectEntity.isBlur = blurrableViews.count > 0;
	}
}

/*
 * Puts the blurred UI or game view with the highest BlurOrder under LateUiRoot and every other
 * blurred view under UiRoot. Any change to Blur or BlurOrder, or a newly added Destroyed in either
 * context, triggers a full pass. The pass sorts all non-destroyed Blur entities ascending and
 * reassigns every parent. The nested BlurOrderComparer is also used by BlurSwitchSystem.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PostEffectParentSystem : MultiReactiveSystem<IBlurrableEntity, Contexts>
{
	private readonly MultiContextGroup<IBlurrableEntity> blurrables;
	private readonly List<IBlurrableEntity>              blurrablesBuffer;
	private readonly BlurOrderComparer                   comparer;

	public PostEffectParentSystem(Contexts contexts, Services services) : base(contexts)
	{
		blurrables = new MultiContextGroup<IBlurrableEntity>();
		blurrables.Add<UiEntity>(contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Blur).NoneOf(UiMatcher.Destroyed)));
		blurrables.Add<GameEntity>(contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Blur).NoneOf(GameMatcher.Destroyed)));

		blurrablesBuffer = new List<IBlurrableEntity>();

		comparer = new BlurOrderComparer();
	}

	protected override ICollector[] GetTrigger(Contexts contexts)
	{
		return new ICollector[]
			   {
				   contexts.ui.CreateCollector(UiMatcher.Blur.AddedOrRemoved(), UiMatcher.BlurOrder.AddedOrRemoved(),
											   UiMatcher.Destroyed.Added()),
				   contexts.game.CreateCollector(GameMatcher.Blur.AddedOrRemoved(), GameMatcher.BlurOrder.AddedOrRemoved(),
												 GameMatcher.Destroyed.Added())
			   };
	}

	/// <summary>
	/// A destroyed entity is kept only while it still has both Blur and BlurOrder. The batch itself
	/// is not used; Execute always rebuilds from the group.
	/// </summary>
	protected override bool Filter(IBlurrableEntity entity) => !entity.isDestroyed || (entity.isBlur && entity.hasBlurOrder);

	protected override void Execute(List<IBlurrableEntity> entities)
	{
		blurrables.GetEntities(blurrablesBuffer);
		blurrablesBuffer.Sort(comparer);

		for (int i = 0; i < blurrablesBuffer.Count; i++)
		{
			// With ascending order only the final index goes to LateUiRoot. For orders 0, 1 and 3,
			// the first two go under UiRoot and the view with order 3 goes under LateUiRoot.
			if (i < blurrablesBuffer.Count - 1)
			{
				blurrablesBuffer[i].ReplaceParent(GameController.Instance.UiRoot, false);
			}
			else
			{
				blurrablesBuffer[i].ReplaceParent(GameController.Instance.LateUiRoot, false);
			}
		}
	}

	public class BlurOrderComparer : IComparer<IBlurOrderEntity>
	{
		/// <summary>
		/// Ascending by integer order. Equal orders compare as 0, and List.Sort is not stable, so
		/// ties have no fixed order.
		/// </summary>
		public int Compare(IBlurOrderEntity p1, IBlurOrderEntity p2) => p1.blurOrder.value.CompareTo(p2.blurOrder.value);
	}
}

/*
 * Reacts to DelayTime being removed from UI entities and gives each pending announcer the asset
 * path for its type.
 */
using System.Collections.Generic;
using Entitas;

// A delayed announcer (AnnouncerService.CreateDelayedAnnouncer) shows when its DelayTime is over.
public sealed class AnnouncersDelaySystem : ReactiveSystem<UiEntity>
{
	private readonly AnnouncerService announcerService;

	public AnnouncersDelaySystem(Contexts contexts, Services services) : base(contexts.ui)
	{
		announcerService = services.AnnouncerService;
	}

	protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
	{
		return context.CreateCollector(UiMatcher.DelayTime.Removed());
	}

	protected override bool Filter(UiEntity entity)
	{
		// Skips entities that got DelayTime back, already have an asset, or are being destroyed,
		// so each asset is added once.
		return entity.hasAnnouncer && !entity.hasDelayTime && !entity.hasAsset && !entity.isDestroyed;
	}

	protected override void Execute(List<UiEntity> entities)
	{
		foreach (var announcer in entities)
		{
			announcer.AddAsset(announcerService.GetAssetPath(announcer.announcer.type));
		}
	}
}

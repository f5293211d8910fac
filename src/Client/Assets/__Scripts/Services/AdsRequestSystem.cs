using System.Collections.Generic;
using Entitas;

// Hands a request for a rewarded video (isAdsRequested on a meta, game or shop entity) to AdsService: the video when
// one is available; else the "no video" popup, and the request ends as skipped.
public sealed class AdsRequestSystem : MultiReactiveSystem<IAdsEntity, Contexts> {
	private readonly AdsService adsService;

	public AdsRequestSystem(Contexts contexts, Services services) : base(contexts) {
		adsService = services.AdsService;
	}

	protected override ICollector[] GetTrigger(Contexts contexts) {
		return new ICollector[] {
			contexts.meta.CreateCollector(MetaMatcher.AdsRequested.Added()),
			contexts.game.CreateCollector(GameMatcher.AdsRequested.Added()),
			contexts.shop.CreateCollector(ShopMatcher.AdsRequested.Added())
		};
	}

	protected override bool Filter(IAdsEntity entity) {
		return entity.isAdsRequested;
	}

	protected override void Execute(List<IAdsEntity> entities) {
		if (adsService.IsVideoAvailable()) {
			adsService.ShowVideo();
			return;
		}

		adsService.ShowNoVideoAvailablePopup();
		foreach (var entity in entities) {
			entity.isAdsRequested = false;
			entity.AddAdsResult(AdsResultComponent.Type.Skipped);
		}
	}
}

/*
 * Creates views whenever an Asset is added or replaced on entities of fifteen contexts. For each
 * collected entity not yet flagged AssetLoaded, the view service first destroys any existing view
 * and then builds a new one in the entity's own context. Sound, analytics, stats and motion
 * entities can hold a View, but their Asset changes are not watched here.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MultiViewSystem : MultiReactiveSystem<IViewableEntity, Contexts> {
    readonly IViewService viewService;

    public MultiViewSystem(Contexts contexts, Services services) : base(contexts) {
        viewService = services.ViewService;
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new ICollector[] {
            contexts.car.CreateCollector(CarMatcher.Asset),
            contexts.card.CreateCollector(CardMatcher.Asset),
            contexts.emitter.CreateCollector(EmitterMatcher.Asset),
            contexts.ability.CreateCollector(AbilityMatcher.Asset),
            contexts.ui.CreateCollector(UiMatcher.Asset),
            contexts.camera.CreateCollector(CameraMatcher.Asset),
            contexts.location.CreateCollector(LocationMatcher.Asset),
            contexts.game.CreateCollector(GameMatcher.Asset),
            contexts.shell.CreateCollector(ShellMatcher.Asset),
            contexts.slot.CreateCollector(SlotMatcher.Asset),
            contexts.meta.CreateCollector(MetaMatcher.Asset),
            contexts.shop.CreateCollector(ShopMatcher.Asset),
            contexts.league.CreateCollector(LeagueMatcher.Asset),
            contexts.proposal.CreateCollector(ProposalMatcher.Asset),
            contexts.mission.CreateCollector(MissionMatcher.Asset)
        };
    }
    
    protected override bool Filter(IViewableEntity entity) {
        // Both casts require every collected entity type to implement IAssetEntity and
        // IAssetLoadedEntity; entities already flagged AssetLoaded are skipped.
        return ((IAssetEntity)entity).hasAsset && !((IAssetLoadedEntity)entity).isAssetLoaded;
    }

    protected override void Execute(List<IViewableEntity> entities) {
        foreach (var e in entities) {
            // Destroying first means a replaced Asset swaps the old view out rather than leaving
            // it beside the new one; the target context is found by the entity's context name
            // through Contexts.sharedInstance, not the constructor's contexts.
            viewService.DestroyView(e);
            viewService.CreateView(Contexts.sharedInstance.GetContextByName(e.contextInfo.name), e);
        }
    }
}

/*
 * Destroys the views of entities flagged destroyed in any of eighteen contexts, through one
 * reactive system over `IDestroyableEntity`. One collector per context gathers entities when their
 * Destroyed flag is added. `Filter` keeps only those still flagged, and `Execute` sorts them with
 * the comparer before handing each to the view service.
 */
using Entitas;
using System;
using System.Collections.Generic;

public sealed class MultiDestroySystem : MultiReactiveSystem<IDestroyableEntity, Contexts> {
    readonly IViewService      viewService;
    readonly DestroyableEntityComparer entityComparer;

    public MultiDestroySystem(Contexts contexts, Services services) : base(contexts) {
        viewService = services.ViewService;
        entityComparer = new DestroyableEntityComparer();
    }

    /// <summary>
    /// A context left out of this array never triggers view teardown, even if its entities
    /// implement `IDestroyableEntity`.
    /// </summary>
    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new ICollector[] {
            contexts.emitter.CreateCollector(EmitterMatcher.Destroyed),
            contexts.ability.CreateCollector(AbilityMatcher.Destroyed),
            contexts.car.CreateCollector(CarMatcher.Destroyed),
            contexts.card.CreateCollector(CardMatcher.Destroyed),
            contexts.camera.CreateCollector(CameraMatcher.Destroyed),
            contexts.location.CreateCollector(LocationMatcher.Destroyed),
            contexts.game.CreateCollector(GameMatcher.Destroyed),
            contexts.shell.CreateCollector(ShellMatcher.Destroyed),
            contexts.meta.CreateCollector(MetaMatcher.Destroyed),
            contexts.shop.CreateCollector(ShopMatcher.Destroyed),
            contexts.slot.CreateCollector(SlotMatcher.Destroyed),
            contexts.analytics.CreateCollector(AnalyticsMatcher.Destroyed),
            contexts.stats.CreateCollector(StatsMatcher.Destroyed),
            contexts.league.CreateCollector(LeagueMatcher.Destroyed),
            contexts.proposal.CreateCollector(ProposalMatcher.Destroyed),
            contexts.ui.CreateCollector(UiMatcher.Destroyed),
            contexts.motion.CreateCollector(MotionMatcher.Destroyed),
            contexts.mission.CreateCollector(MissionMatcher.Destroyed),
        };
    }

    /// <summary>
    /// Entities are collected when the flag is added but handled later, so one whose flag was
    /// cleared in between is skipped here.
    /// </summary>
    protected override bool Filter(IDestroyableEntity entity) {
        return entity.isDestroyed;
    }

    protected override void Execute(List<IDestroyableEntity> entities) {
        // The list is sorted in place, so views are destroyed in the comparer's order rather than
        // in collection order.
        entities.Sort(entityComparer);
        foreach (var e in entities) viewService.DestroyView(e);
    }
}

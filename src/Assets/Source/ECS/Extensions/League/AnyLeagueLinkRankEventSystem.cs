/*
 * Reports each league entity that gets the league link rank flag to every listener held by
 * any-league-link-rank listener entities, passing just the entity. Calls run per flagged entity,
 * then per listener entity, then per listener.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyLeagueLinkRankEventSystem : ReactiveSystem<LeagueEntity> {

    readonly IGroup<LeagueEntity> _listeners;
    readonly List<LeagueEntity> _entityBuffer;
    /// <summary>
    /// Reused for every entity to copy listeners without a new list each time.
    /// </summary>
    readonly List<IAnyLeagueLinkRankListener> _listenerBuffer;

    public AnyLeagueLinkRankEventSystem(Contexts contexts) : base(contexts.league) {
        _listeners = contexts.league.GetGroup(LeagueMatcher.AnyLeagueLinkRankListener);
        _entityBuffer = new List<LeagueEntity>();
        _listenerBuffer = new List<IAnyLeagueLinkRankListener>();
    }

    protected override ICollector<LeagueEntity> GetTrigger(IContext<LeagueEntity> context) {
        return context.CreateCollector(LeagueMatcher.LeagueLinkRank.Added());
    }

    protected override bool Filter(LeagueEntity entity) {
        // The flag may be gone by the time this runs; such entities are skipped.
        return entity.isLeagueLinkRank;
    }

    protected override void Execute(List<LeagueEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying first keeps the loop valid if a listener unsubscribes.
                _listenerBuffer.AddRange(listenerEntity.anyLeagueLinkRankListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLeagueLinkRank(e);
                }
            }
        }
    }
}

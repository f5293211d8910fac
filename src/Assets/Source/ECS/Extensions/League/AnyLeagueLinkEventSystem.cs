/*
 * Notifies all any-league-link listeners when a league entity gets the league link flag, passing
 * only that entity. Entities are collected when the flag is set, checked again, then reported to
 * each listener of each listener entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyLeagueLinkEventSystem : ReactiveSystem<LeagueEntity> {

    readonly IGroup<LeagueEntity> _listeners;
    readonly List<LeagueEntity> _entityBuffer;
    readonly List<IAnyLeagueLinkListener> _listenerBuffer;

    public AnyLeagueLinkEventSystem(Contexts contexts) : base(contexts.league) {
        _listeners = contexts.league.GetGroup(LeagueMatcher.AnyLeagueLinkListener);
        _entityBuffer = new List<LeagueEntity>();
        _listenerBuffer = new List<IAnyLeagueLinkListener>();
    }

    protected override ICollector<LeagueEntity> GetTrigger(IContext<LeagueEntity> context) {
        return context.CreateCollector(LeagueMatcher.LeagueLink.Added());
    }

    protected override bool Filter(LeagueEntity entity) {
        // Entities whose flag was cleared before this run are dropped.
        return entity.isLeagueLink;
    }

    protected override void Execute(List<LeagueEntity> entities) {
        foreach (var e in entities) {
            // Listener entities are read again per flagged entity, so ones added by a callback are
            // reached for later entities.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A snapshot, so callbacks can edit the listener list.
                _listenerBuffer.AddRange(listenerEntity.anyLeagueLinkListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLeagueLink(e);
                }
            }
        }
    }
}

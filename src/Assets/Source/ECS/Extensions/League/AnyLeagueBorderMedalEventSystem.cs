/*
 * Sends each league entity that gains a border medal, along with the medal's handler, to every
 * any-league-border-medal listener. Added components are gathered, checked again, then delivered
 * per entity to each listener of each listener entity; two entities and four listeners make eight
 * calls.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyLeagueBorderMedalEventSystem : ReactiveSystem<LeagueEntity> {

    readonly IGroup<LeagueEntity> _listeners;
    readonly List<LeagueEntity> _entityBuffer;
    readonly List<IAnyLeagueBorderMedalListener> _listenerBuffer;

    public AnyLeagueBorderMedalEventSystem(Contexts contexts) : base(contexts.league) {
        _listeners = contexts.league.GetGroup(LeagueMatcher.AnyLeagueBorderMedalListener);
        _entityBuffer = new List<LeagueEntity>();
        _listenerBuffer = new List<IAnyLeagueBorderMedalListener>();
    }

    protected override ICollector<LeagueEntity> GetTrigger(IContext<LeagueEntity> context) {
        return context.CreateCollector(LeagueMatcher.LeagueBorderMedal.Added());
    }

    protected override bool Filter(LeagueEntity entity) {
        // Skips entities whose medal was removed after being collected.
        return entity.hasLeagueBorderMedal;
    }

    protected override void Execute(List<LeagueEntity> entities) {
        foreach (var e in entities) {
            // Read once so all listeners get the handler from one component.
            var leagueBorderMedal = e.leagueBorderMedal;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied, so a callback that changes the list leaves this loop
                // intact.
                _listenerBuffer.AddRange(listenerEntity.anyLeagueBorderMedalListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLeagueBorderMedal(e, leagueBorderMedal.handler);
                }
            }
        }
    }
}

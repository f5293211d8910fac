/*
 * Passes each league entity that gains a league reward, with the reward's link and handler, to
 * every any-league-reward listener. Collected entities are checked again, then each goes to all
 * listeners of all listener entities.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyLeagueRewardEventSystem : ReactiveSystem<LeagueEntity> {

    readonly IGroup<LeagueEntity> _listeners;
    readonly List<LeagueEntity> _entityBuffer;
    readonly List<IAnyLeagueRewardListener> _listenerBuffer;

    public AnyLeagueRewardEventSystem(Contexts contexts) : base(contexts.league) {
        _listeners = contexts.league.GetGroup(LeagueMatcher.AnyLeagueRewardListener);
        _entityBuffer = new List<LeagueEntity>();
        _listenerBuffer = new List<IAnyLeagueRewardListener>();
    }

    protected override ICollector<LeagueEntity> GetTrigger(IContext<LeagueEntity> context) {
        return context.CreateCollector(LeagueMatcher.LeagueReward.Added());
    }

    protected override bool Filter(LeagueEntity entity) {
        // Only entities still holding the reward when this runs are reported.
        return entity.hasLeagueReward;
    }

    protected override void Execute(List<LeagueEntity> entities) {
        foreach (var e in entities) {
            // Both link and handler come from this one component read, so they always match for
            // each listener.
            var leagueReward = e.leagueReward;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copied out so a listener removing itself mid-callback does not break the
                // iteration.
                _listenerBuffer.AddRange(listenerEntity.anyLeagueRewardListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLeagueReward(e, leagueReward.link, leagueReward.handler);
                }
            }
        }
    }
}

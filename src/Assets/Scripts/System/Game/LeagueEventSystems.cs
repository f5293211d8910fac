/*
 * Registers the league event systems as one feature, executed in the order they are added. Border
 * listeners are therefore notified before league link, reward, value and parent listeners in the
 * same pass.
 */
using Entitas;

public sealed class LeagueEventSystems : Feature
{
    public LeagueEventSystems(Contexts contexts)
    {
        Add(new BorderLevelEventSystem(contexts));
        Add(new BorderValueEventSystem(contexts));
        Add(new AnyLeagueBorderMedalEventSystem(contexts));
        Add(new AnyLeagueLinkEventSystem(contexts));
        Add(new AnyLeagueLinkRankEventSystem(contexts));
        Add(new AnyLeagueRewardEventSystem(contexts));
        Add(new LeagueValueEventSystem(contexts));
        Add(new LeagueParentEventSystem(contexts));
    }
}

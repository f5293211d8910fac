/*
 * Points a reward view at its link data and at the link entity it belongs to; changes raise
 * Any-target events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[League]
[Event(EventTarget.Any)]
public sealed class LeagueRewardComponent : IComponent
{
	public LeagueLink link;
	public LeagueEntity handler;
}

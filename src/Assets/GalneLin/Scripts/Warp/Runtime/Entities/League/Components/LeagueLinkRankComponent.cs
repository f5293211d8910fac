/*
 * Unique flag for the one league entity that carries the rank-marker asset; changes raise
 * Any-target events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[League]
[Unique]
[Event(EventTarget.Any)]
public sealed class LeagueLinkRankComponent : IComponent
{
}

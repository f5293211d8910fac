/*
 * Unique flag marking the single pursuit-stars proposal, with generated any-entity events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Proposal]
[Unique]
[Event(EventTarget.Any)]
public sealed class PursuitStarsComponent : IComponent {
}

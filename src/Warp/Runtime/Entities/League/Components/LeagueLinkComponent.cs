/*
 * Flag marking a league link entity; changes raise Any-target events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[League]
[Event(EventTarget.Any)]
public sealed class LeagueLinkComponent : IComponent
{
}

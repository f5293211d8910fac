/*
 * Holds the link's actual value and range; a Self event fires when the component is added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[League]
[Event(EventTarget.Self, EventType.Added)]
public sealed class LeagueValueComponent : IComponent
{
	public int actual;
	public int range;
}

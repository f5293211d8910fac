/*
 * Car component holding the shield seconds left; its removal raises an Any-targeted event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Event(EventTarget.Self)]
[Event(EventTarget.Any, EventType.Removed)]
public sealed class ShieldComponent : IComponent
{
	public float time;
}

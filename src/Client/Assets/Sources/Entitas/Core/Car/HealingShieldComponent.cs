/*
 * Car component holding a damage multiplier; its removal raises a self-targeted event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
[Event(EventTarget.Self, EventType.Removed, 0)]
public sealed class HealingShieldComponent : IComponent
{
	public float damageMultiplier;
}

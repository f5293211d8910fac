/*
 * Flag marking a healing shield element entity, raising Any-target events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Ability]
[Event(EventTarget.Any)]
public sealed class HealingShieldElementComponent : IComponent
{
}

/*
 * Flag component of the Meta context. Entitas generates listeners that are told when any entity
 * gains it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Event(EventTarget.Any)]
public sealed class StartOpenChestComponent : IComponent {
}

/*
 * A meta component that holds a hangar chest slot's saved state, and raises change events on the
 * same entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Event(EventTarget.Self)]
public sealed class ChestHangarStateComponent : IComponent {
    public ChestSerialized.State state;
}

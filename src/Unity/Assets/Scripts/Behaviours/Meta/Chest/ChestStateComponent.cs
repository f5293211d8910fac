/*
 * A meta chest state whose Any-target event notifies listeners of changes on any entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Event(EventTarget.Any)]
public sealed class ChestStateComponent : IComponent {
    public ChestStateType chestStateType;
}

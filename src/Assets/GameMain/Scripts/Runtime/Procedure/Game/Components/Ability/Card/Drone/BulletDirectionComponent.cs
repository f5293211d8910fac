/*
 * Float bullet direction; its Self event notifies listeners on the same entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Event(EventTarget.Self)]
public sealed class BulletDirectionComponent : IComponent
{
    public float direction;
}

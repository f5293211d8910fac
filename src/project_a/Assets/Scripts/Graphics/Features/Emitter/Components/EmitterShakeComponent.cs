/*
 * Holds a shake duration on an emitter entity, with a Self event for listeners on that entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Emitter, Event(EventTarget.Self)]
public sealed class EmitterShakeComponent : IComponent
{
    public float duration;
}

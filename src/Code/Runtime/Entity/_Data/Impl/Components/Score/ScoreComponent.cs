/*
 * Integer score in the pursuit context, read and replaced on the wave entity, with generated
 * any-entity events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Pursuit]
[Event(EventTarget.Any)]
public sealed class ScoreComponent : IComponent {
    public int value;
}

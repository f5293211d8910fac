/*
 * Unique Session flag and a float SessionTime, both announced to any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique]
[Event(EventTarget.Any)]
public sealed class SessionComponent : IComponent { }


[Game]
[Event(EventTarget.Any)]
public sealed class SessionTimeComponent : IComponent {
    public float value;
}

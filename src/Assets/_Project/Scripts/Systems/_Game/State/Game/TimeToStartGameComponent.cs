/*
 * Unique pre-race countdown value, with events on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


[Game, Unique]
[Event(EventTarget.Any)]
[Event(EventTarget.Any, EventType.Removed)]
public sealed class TimeToStartGameComponent : IComponent {
    
    public float value;
}

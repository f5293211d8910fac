/*
 * Rank on game entities, with events on add and on removal.
 */
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
[Game]
public sealed class GameModeLockedComponent : Entitas.IComponent {

    public int rank;
}

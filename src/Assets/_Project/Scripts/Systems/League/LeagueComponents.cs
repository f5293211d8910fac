/*
 * Border value and level raise events on their own league entity; the medal component references a
 * handler entity and notifies any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


[League, Event(EventTarget.Self)]
public sealed class BorderValueComponent : IComponent {
    public int value;
}

[League, Event(EventTarget.Self)]
public sealed class BorderLevelComponent : IComponent {
    public int level;
}

[League, Event(EventTarget.Any)]
public sealed class LeagueBorderMedalComponent : IComponent {
    public LeagueEntity handler;
}

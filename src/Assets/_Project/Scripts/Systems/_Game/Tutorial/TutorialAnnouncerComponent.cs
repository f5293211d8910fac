/*
 * Unique tutorial announcer speech text, with self events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique]
[Event(EventTarget.Self)]
public sealed class TutorialAnnouncerComponent : IComponent {
    
    public string speech;
}

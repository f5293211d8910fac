/*
 * Mission-context component holding a mission's state; the Event attribute generates listeners on
 * the entity itself.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
 
[Mission, Event(EventTarget.Self)]
public sealed class MissionStateComponent : IComponent {
    public MissionState value;
}

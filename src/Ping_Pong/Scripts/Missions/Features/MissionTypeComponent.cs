/*
 * Mission-context component holding a mission's type; the Event attribute generates listeners on
 * the entity itself.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
 
[Mission, Event(EventTarget.Self)]
public sealed class MissionTypeComponent : IComponent {
    public MissionType value;
}

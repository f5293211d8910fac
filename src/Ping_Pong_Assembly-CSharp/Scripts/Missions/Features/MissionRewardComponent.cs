/*
 * Mission-context component holding a mission's reward weight, with self-targeted change events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
 
[Mission, Event(EventTarget.Self)]
public sealed class MissionRewardComponent : IComponent {
    public MissionRewardWeight value;
}

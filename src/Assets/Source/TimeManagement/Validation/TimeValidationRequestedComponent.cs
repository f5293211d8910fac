/*
 * A field-free flag marking entities in five contexts as awaiting time validation; its removal
 * raises a self-targeted event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Sirenix.OdinInspector;

[Proposal, Meta, Shop, Game, Mission, Event(EventTarget.Self, EventType.Removed, 0)] 
public class TimeValidationRequestedComponent : IComponent {
}

/*
 * Stores a TimeValidationStatus; the Event attribute aims change listeners at the entity itself.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self), Proposal, Meta, Shop, Game, Mission]
public class TimeValidationStatusComponent : IComponent
{
	public TimeValidationStatus value;
}

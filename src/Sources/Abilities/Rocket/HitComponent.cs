/*
 * Flag on ability and UI entities; RocketTrailDetachSystem reacts when it is added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Ui, Event(EventTarget.Self)]
public sealed class HitComponent : IComponent {
}

/*
 * String name for Car and Game entities, raising a self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Game, Event(EventTarget.Self)]
public sealed class NameComponent : IComponent {
    public string value;
}

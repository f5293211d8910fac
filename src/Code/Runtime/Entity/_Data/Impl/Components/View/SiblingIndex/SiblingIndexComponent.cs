/*
 * Integer sibling index in the meta and ui contexts, with generated per-entity change events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta]
[Ui]
[Event(EventTarget.Self)]
public sealed class SiblingIndexComponent : IComponent {
    public int value;
}

/*
 * UI collection node type; addition notifies Any listeners.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
[Event(EventTarget.Any)]
public sealed class CollectionNodeComponent : Entitas.IComponent
{
    public CollectionNodeType type;
}

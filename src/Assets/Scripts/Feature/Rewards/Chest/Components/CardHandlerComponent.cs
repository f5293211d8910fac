/*
 * Reference to a card entity, available in UI and card contexts.
 */
using Entitas.CodeGeneration.Attributes;

[Ui, Card]
public sealed class CardHandlerComponent : Entitas.IComponent
{
    public CardEntity handler;
}

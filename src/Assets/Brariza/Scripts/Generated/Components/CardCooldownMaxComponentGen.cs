/*
 * Card-context value holding a card's maximum cooldown time.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card]
public sealed class CardCooldownMaxComponent : IComponent {

    // float
    public float value;
}

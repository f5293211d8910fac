/*
 * Bot context component pairing an ability card type with a float time.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Bot]
public sealed class BotActionComponent : IComponent {
    public CardType abilityType;
    public float timeBefore;
}

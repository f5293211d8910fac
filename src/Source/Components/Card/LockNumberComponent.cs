/*
 * Card lock number; InitSlotCardsSystem fills it from additional-ability borders.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Card, Event(EventTarget.Self)]
public sealed class LockNumberComponent : IComponent {
  public int value;
}

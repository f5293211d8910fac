using Entitas;
using Entitas.CodeGeneration.Attributes;

/// Card/Shell exemplars required to level up;
[Card, Shell, Ui, Mission, Event(EventTarget.Self)]
public sealed class QuantityComponent : IComponent {
  /// <summary>
  /// Filled from the card data's Quantity; maxValue comes from LevelQuantity.
  /// </summary>
  public int value;
  public int maxValue;
}

/*
 * Shop entity reference; adding and removing it notify any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// Card - Shop handler;
[Card, Shell, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class ShopCardHandlerComponent : IComponent {
  public ShopEntity handler;
}

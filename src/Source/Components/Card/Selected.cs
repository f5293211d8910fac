/*
 * Unique selection marker; a card gaining it unselects other cards.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Slot, Shell, Card, Ui, Shop, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class SelectedComponent : IComponent { }

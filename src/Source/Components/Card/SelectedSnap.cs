/*
 * Unique shell and card marker whose addition is broadcast to any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Shell, Card, Unique, Event(EventTarget.Any)]
public sealed class SelectedSnapComponent : IComponent { }

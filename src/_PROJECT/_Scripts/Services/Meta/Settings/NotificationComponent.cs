/*
 * Unique meta component for the notification setting; Any events report each change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Meta, Unique, Event(EventTarget.Any)]
public sealed class NotificationComponent : IComponent {
    public bool isSelected;
}

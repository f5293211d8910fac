/*
 * Holds a notification type on a game entity; the Any event attribute has Entitas generate
 * listeners that hear about this component on whichever entity gets it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Event(EventTarget.Any)]
public sealed class GameNotificationComponent : IComponent
{
    public GameNotificationType value;
}

/*
 * Unique game flag; UpdateNotificationsSystem refreshes notifications when it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


[Game, Unique]
public sealed class GameFocusComponent : IComponent { }

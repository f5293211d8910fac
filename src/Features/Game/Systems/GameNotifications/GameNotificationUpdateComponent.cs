/*
 * Empty flag component in the game and shop contexts; GameNotificationUpdateSystem and
 * GameNotificationStoreUpdateSystem react when it is added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Shop]
public sealed class GameNotificationUpdateComponent : IComponent
{

}

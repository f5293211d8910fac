/*
 * Holds a single integer quantity as a component on a game entity.
 */
using Entitas;

[Game]
public sealed class GameNotificationQuantityComponent : IComponent
{
    public int value;
}

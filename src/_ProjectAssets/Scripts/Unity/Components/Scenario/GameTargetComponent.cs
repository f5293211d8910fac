/*
 * Game entity whose loss of Session destroys the time-scale entities pointing at it.
 */
using Entitas;

[Scenario] 
public sealed class GameTargetComponent : IComponent
{
    public GameEntity value;
}

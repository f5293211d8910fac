/*
 * Holds a reference to a motion entity on a scenario entity.
 */
using Entitas;

[Scenario] 
public sealed class MotionTargetComponent : IComponent 
{
    public MotionEntity value;
}

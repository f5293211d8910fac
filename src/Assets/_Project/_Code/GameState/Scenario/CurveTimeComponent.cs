/*
 * Game-context component that only carries a single float value.
 */
using Entitas;

[Game]
public sealed class CurveTimeComponent : IComponent
{
    public float value;
}

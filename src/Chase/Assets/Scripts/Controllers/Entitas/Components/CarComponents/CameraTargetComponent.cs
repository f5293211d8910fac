/*
 * Marks the car the camera follows; killed players use World mode.
 */
using Entitas;

[Car]
public sealed class CameraTargetComponent : IComponent
{
    public Mode mode;

    public enum Mode
    {
        Relative,
        World
    }
}

/*
 * Unique motion-context component holding the speed at which the shared car world scrolls.
 */
using Entitas.CodeGeneration.Attributes;

[Motion]
[Unique]
public sealed class CarsMotionWorldComponent : Entitas.IComponent
{
    public float speed;
}

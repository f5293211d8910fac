/*
 * Holds the physics control view that CarPhysicsUpdateSystem steps; a Self event fires when set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Event(EventTarget.Self)]
public sealed class CarPhysicsComponent : IComponent
{
    public ICarPhysicsControlView value;
}

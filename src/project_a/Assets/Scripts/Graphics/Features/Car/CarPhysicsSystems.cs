/*
 * Feature that holds CarPhysicsUpdateSystem as its only system.
 */
using Entitas;

public sealed class CarPhysicsSystems : Feature
{
    public CarPhysicsSystems(Contexts contexts, Services services)
    {
        Add(new CarPhysicsUpdateSystem(contexts, services));
    }
}

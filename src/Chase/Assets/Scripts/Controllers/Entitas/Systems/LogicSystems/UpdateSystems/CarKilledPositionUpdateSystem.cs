/*
 * Each frame, copies the body position of every killed car that is not destroyed into its Position
 * field. It writes the field directly, so no replace event is raised.
 */
using Entitas;

public sealed class CarKilledPositionUpdateSystem : IExecuteSystem
{
    private readonly IGroup<CarEntity> killedCars;

    public CarKilledPositionUpdateSystem(Contexts contexts, Services services)
    {
        killedCars = contexts.car.GetGroup(
            CarMatcher.AllOf(
                CarMatcher.CarKilled,
                CarMatcher.BodyPosition
            ).NoneOf(CarMatcher.Destroyed)
        );
    }

    public void Execute()
    {
        foreach (var car in killedCars)
        {
            car.position.value = car.bodyPosition.value.GetPosition();
        }
    }
}

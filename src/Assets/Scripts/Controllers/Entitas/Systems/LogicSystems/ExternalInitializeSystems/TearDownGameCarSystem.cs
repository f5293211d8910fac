/*
 * On teardown, sets the Destroyed flag on every car entity that holds any of the Car, Name or
 * CarKilled components, walking a snapshot array of the group.
 */
using Entitas;

public class TearDownGameCarSystem : ITearDownSystem
{
    private readonly IGroup<CarEntity> namedCars;

    public TearDownGameCarSystem(Contexts contexts, Services services)
    {
        namedCars = contexts.car.GetGroup(CarMatcher.AnyOf(CarMatcher.Car, CarMatcher.Name, CarMatcher.CarKilled));
    }

    public void TearDown()
    {
        foreach (var carEntity in namedCars.GetEntities())
        {
            carEntity.isDestroyed = true;
        }
    }
}

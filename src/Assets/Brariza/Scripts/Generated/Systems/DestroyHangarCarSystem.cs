/*
 * At teardown, sets the destroyed flag on every entity with a car component, looping over a
 * snapshot from GetEntities.
 */
using Entitas;
using UnityEngine;

public class DestroyHangarCarSystem : ITearDownSystem {

    private readonly IGroup<CarEntity> cars;

    public DestroyHangarCarSystem(Contexts contexts, Services services) {
        cars = contexts.car.GetGroup(CarMatcher.Car);
    }

    public void TearDown() {
        foreach (var cardEntity in cars.GetEntities()) {
            cardEntity.isDestroyed = true;
        }
    }

}

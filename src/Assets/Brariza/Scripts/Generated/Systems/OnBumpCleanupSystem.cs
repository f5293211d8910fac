/*
 * Clears the bump flag on every car in each cleanup pass.
 */
using System.Collections.Generic;
using Entitas;

public sealed class OnBumpCleanupSystem : ICleanupSystem {

    readonly IGroup<CarEntity> onBumpCars;
    readonly List<CarEntity> carsBuffer;

    public OnBumpCleanupSystem(Contexts contexts, Services services) {
        onBumpCars = contexts.car.GetGroup(CarMatcher.OnBump);
        carsBuffer = new List<CarEntity>();
    }

    public void Cleanup() {
        // The reused buffer is filled and returned, so clearing the flag, which drops the entity
        // from the group, can't disturb the loop, and no array is allocated.
        foreach (var e in onBumpCars.GetEntities(carsBuffer)) {
            e.isOnBump = false;
        }
    }
}

/*
 * Clears the speed boost flag on every car in each cleanup pass, after all execute systems, so the
 * flag set during a frame is gone before the next one.
 */
using Entitas;
using System.Collections.Generic;

public class CleanupSpeedBoostSystem : ICleanupSystem {

    private readonly CarContext carContext;
    private readonly IGroup<CarEntity> carWithSpeedBoostEntities;
    /// <summary>
    /// Reused each pass so the snapshot doesn't allocate a new array.
    /// </summary>
    private readonly List<CarEntity> carWithSpeedBoostEntitiesBuffer;

    public CleanupSpeedBoostSystem(Contexts contexts) {
        carContext = contexts.car;
        carWithSpeedBoostEntities = carContext.GetGroup(CarMatcher.AllOf(
            CarMatcher.SpeedBoost
        ));
        carWithSpeedBoostEntitiesBuffer = new List<CarEntity>();
    }

    public void Cleanup() {
        // The snapshot is needed because clearing the flag drops the entity from this group while
        // the loop runs.
        carWithSpeedBoostEntities.GetEntities(carWithSpeedBoostEntitiesBuffer);
        for (int i = 0; i < carWithSpeedBoostEntitiesBuffer.Count; i++) {
            carWithSpeedBoostEntitiesBuffer[i].isSpeedBoost = false;
        }
    }
}

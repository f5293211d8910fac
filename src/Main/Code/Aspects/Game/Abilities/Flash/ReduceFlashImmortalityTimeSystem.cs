/*
 * Counts Flash immortality down on every car each frame and removes it once the time drops below
 * zero. Removal waits for Cleanup, which runs after the frame's Execute calls.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;


public sealed class ReduceFlashImmortalityTimeSystem : IExecuteSystem, ICleanupSystem {
    readonly ITimeService timeService;
    readonly IGroup<CarEntity> flashImmortalityCars;
    readonly List<CarEntity> flashingCarsBuffer;

    public ReduceFlashImmortalityTimeSystem(Contexts contexts, Services services) {
        timeService = services.TimeService;
        flashImmortalityCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.FlashImmortality));
        flashingCarsBuffer = new List<CarEntity>();
    }

    public void Execute() {
        foreach (CarEntity carEntity in flashImmortalityCars) {
            carEntity.flashImmortality.time -= timeService.DeltaTime();
        }
    }

    public void Cleanup() {
        // Loops over a buffered copy because removing the component takes the car out of the group
        // being looped. For example, 0.05 left with a 0.1 delta becomes -0.05, and the component
        // is removed.
        foreach (CarEntity carEntity in flashImmortalityCars.GetEntities(flashingCarsBuffer)) {
            if (carEntity.flashImmortality.time < 0) {
                carEntity.RemoveFlashImmortality();
            }
        }
    }
}

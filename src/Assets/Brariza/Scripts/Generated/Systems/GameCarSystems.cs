/*
 * Assembles the in-race car systems into one Feature; Entitas runs each phase (initialize,
 * execute, cleanup, teardown) over the children in the order they are added. The start initializer
 * therefore builds the cars before any later child initializes, and reactive systems lower in the
 * list see changes made above them in the same frame. Cleanup systems run in their own pass after
 * every execute system, whatever their place in the list.
 */
using Entitas;

public sealed class GameCarSystems : Feature {

    public GameCarSystems(Contexts contexts, Services services) {
        // Must stay first so the car entities exist before later systems initialize.
        Add(new CarStartInitializeSystem(contexts, services));
        Add(new ReduceCarTimeSystem(contexts, services));
        Add(new GameCarLoadSystem(contexts, services));
        Add(new BotsUpdateSystem(contexts, services));
        Add(new IncreaseAbilityClassUseSystem(contexts, services));

        // Sets the class flag that the next system reacts to; this order lets the energy update
        // within the same frame.
        Add(new SlotClassByCardEnergySystem(contexts, services));
        Add(new SlotClassEnergyReduceSystem(contexts, services));

        Add(new CarPhysicsSystems(contexts, services));
        Add(new CarAbilitiesSystems(contexts, services));
        Add(new CarEnergySystems(contexts, services));
        Add(new CarHealthSystems(contexts, services));
        Add(new KillstreakSystem(contexts, services));
        // destroyed
        Add(new IncreaseCopsDestroyedSystem(contexts, services));
        Add(new IncreaseBotsDestroyedSystem(contexts, services));
        Add(new IncreaseEnemiesDestroyedSystem(contexts, services));
        Add(new IncreaseEnemiesWithClassDestroySystem(contexts, services));

        Add(new CreateCarExplosionSystem(contexts, services));
        Add(new CreateCarKilledViewSystem(contexts, services));
        Add(new CarKilledPositionUpdateSystem(contexts, services));
        Add(new CreateFinishDataOnCarDestroySystem(contexts, services));

        Add(new CarsCullingCreateSystem(contexts, services));
        Add(new CarsCullingScaleSystem(contexts, services));
        Add(new PursuitCopOffscreenSetSystem(contexts, services));
        Add(new PursuitCopOffscreenDestroySystem(contexts, services));
        Add(new CarsCullingDestroySystem(contexts, services));

        Add(new CarEmitterShakeSystem(contexts, services));

        Add(new BossModePlayerDamageResistanceSystem(contexts, services));

        Add(new DestroyAbilityByTargetSystem(contexts, services));

        Add(new DestroyBotSystem(contexts, services));

        // Placed after the systems that destroy cars, so their reactions see cars destroyed
        // earlier in the same frame.
        Add(new DestroyHandledByCarEntitiesSystem(contexts, services));
        Add(new DestroyHandledByAbilityEntitiesSystem(contexts, services));
        // Clears ability handlers that point at cars destroyed this frame.
        Add(new HandlerRemoveOnDestroySystem(contexts, services));
        Add(new TargetRemoveOnDestroySystem(contexts, services));
        Add(new TriggerAbilityByTargetRemovedSystem(contexts, services));
        Add(new HarpoonReelOnTargetRemovedSystem(contexts, services));
        Add(new DestroyMotionEffectorsByHandlerSystem(contexts, services));
        Add(new BodyEffectorStopSystem(contexts, services));

        Add(new PursuitEnergyBoostSystem(contexts, services));
        Add(new PursuitNextCopCreateSystem(contexts, services));
        Add(new PursuitWaveCarsRemainingSystem(contexts, services));
        Add(new PursuitCopDestroyScoreSystem(contexts, services));
        Add(new PursuitWaveStopOnPlayerDestroySystem(contexts, services));
        Add(new PursuitWaveStopSystem(contexts, services));

        Add(new CheckDestroyCarHandlerSoundsSystem(contexts, services));
        // Teardown also runs in list order, so these run after any earlier teardown systems.
        Add(new TearDownGameCarSystem(contexts, services));
        Add(new TearDownEmitterSystem(contexts, services));

        // Cleanup
        Add(new CleanupSpeedBoostSystem(contexts));
    }
}

/*
 * Groups the car ability systems into one feature, and the feature runs them in the order they are
 * added. Many entries are reactive creation systems, each turning a prepared card of one type into
 * its effects. Others count down, detach or remove what those creators start. A system that reads
 * entities made by another should stay after it in this list, so that it sees them in the same
 * frame.
 */
using Entitas;


public sealed class CarAbilitiesSystems : Feature {
    public CarAbilitiesSystems(Contexts contexts, Services services) {
        Add(new CreateAbsorbingShieldSystem(contexts, services));
        Add(new CreateAbsorbingTurboSystem(contexts, services));
        Add(new AbsorbingTurboApplySpeedSystem(contexts, services));

        Add(new CreateBeaconSystem(contexts, services));

        Add(new CreateFlashSystem(contexts, services));
        // Placed after CreateFlashSystem, so a car given immortality this frame already has its
        // time reduced in the same frame's Execute.
        Add(new ReduceFlashImmortalityTimeSystem(contexts, services));
        Add(new TurboTrailDetachSystem(contexts, services));
        Add(new RemoveAbilityTrailsByMotionEdgeSystem(contexts, services));
        Add(new CreateTurboSystem(contexts, services));
        Add(new CreateTurboSlamSystem(contexts, services));
        Add(new CreateSlowdownSystem(contexts, services));

        Add(new CreateFrozenRocketSystem(contexts, services));
        Add(new CreateRocketSystem(contexts, services));
        Add(new CreateMineSystem(contexts, services));
        Add(new CreateRocketSwarmSystem(contexts, services));
        Add(new CreateSpikesSystem(contexts, services));

        Add(new ReduceShieldTimeSystem(contexts, services));
        Add(new CreateShieldSystem(contexts, services));
        Add(new CreateHealingShieldSystem(contexts, services));
        Add(new ShockPreparationSystem(contexts, services));
        Add(new CreateShockBulletSystem(contexts, services));
        Add(new CreateShockSystem(contexts, services));
        Add(new CreateRegenerationSystem(contexts, services));
        Add(new CreateSelfDestructionSystem(contexts, services));

        Add(new CreateEmpSystem(contexts, services));
        Add(new CreateFlamethrowerSystem(contexts, services));

        Add(new CreateDroneSystem(contexts, services));
        Add(new CreateSmartRocketSystem(contexts, services));

        Add(new CreateAtomicRocketSystem(contexts, services));

        Add(new HarpoonSystems(contexts, services));

        Add(new CreateRollSystem(contexts, services));
        Add(new CreateBoomJumpSystem(contexts, services));
        Add(new CreateEnergySpeedUpSystem(contexts, services));

        Add(new CreateGrenadeSystem(contexts, services));

        Add(new CreateGhostSystem(contexts, services));
        Add(new GhostTimeRemovedSystem(contexts, services));

        Add(new ShotEffectByCardSystem(contexts, services));
        
        Add(new RollGroundHitSystem(contexts, services));
    }
}

/*
 * Declares two plain enums: one lists kinds of ability elements, the other kinds of ability visual
 * effects.
 */
using Sirenix.OdinInspector;

/// <summary>
/// Members take implicit values 0 to 14 in listed order, and blank lines only group them. Unity
/// stores enum fields by their integer value, so inserting a member mid-list renumbers every later
/// member and changes what stored values mean.
/// </summary>
public enum AbilityElementType
{
    Rocket,
    Mine,
    RocketSwarmRocket,
    Spikes,

    Drone,
    DroneBullet,
    DroneCartridge,

    ShockBullet,

    SmartRocket,

    Harpoon,
    HarpoonHook,

    AtomicRocket,

    FrozenRocket,

    Beacon,

    Grenade
}

/// <summary>
/// Implicitly numbered 0 to 57 by position, so TurboFlame is 0 and HarpoonShot is 57. New members
/// go at the end to keep existing numbers stable.
/// </summary>
public enum AbilityVfxType
{
    TurboFlame,
    AbsorbingShield,
    RocketFlame,
    Shield,
    RocketBang,
    ShockTarget,
    ShockHit,
    MineBang,
    RocketSwarmFlame,
    RocketSwarmBang,
    RocketAimPlayer,
    RocketAimEnemy,
    Regeneration,
    SelfDestructionPreparation,
    TurboSlam,
    SelfDestructionExplosion,
    FlamethrowerFire,
    DamageEmitter,
    ShieldDestroy,
    CarShadow,
    SlowdownDust,
    DroneHit,
    DroneShot,
    TurboSlamTrail,
    FlashTrail,
    SpikesDust,
    TurboTrail,
    AbsorbingShieldDestroy,
    ShockBullet,
    HealingShieldIdle,
    HealingShieldDestroy,
    Emp,
    SmartRocketTrail,
    SelfDestructionPreparationExplosion,
    EmpPreparation,
    EmpPreparationExplosion,
    AbsorbingTurbo,
    AbsorbingTurboDestroy,
    AtomicRocketTrail,
    AtomicRocketAreaDamage,
    FrozenRocketTrail,
    FrozenRocketBang,
    FrozenRocketIce,
    EnergySpeedUp,
    BoomJump,
    BoomJumpTrail,
    HarpoonSparkles,
    AtomicRocketShot,
    GrenadeBang,
    RollRotation,
    RollGroundHit,
    BeaconExplosion,
    AtomicRocketExplosion,
    GhostStart,
    GhostIdle,
    GhostDestruction,
    BeaconShot,
    HarpoonShot,
}

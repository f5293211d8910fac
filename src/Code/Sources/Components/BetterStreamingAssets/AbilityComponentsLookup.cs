/*
 * Gives each Ability component a fixed integer index and keeps three views of the same set in
 * step: the named constants, the componentNames array and the componentTypes array. The constants
 * run from 0 to 155 without gaps, and TotalComponents is one past the last index. Position i in
 * both arrays describes the component whose constant equals i, so an index yields its display name
 * and its Type by direct array access. Entries are ordered alphabetically by name, ignoring case,
 * which is why inserting a new component renumbers every component after it.
 */
using System;
using Entitas;

/// <summary>
/// Static and never instantiated; every member is a constant or a static readonly array, so lookups
/// need no setup.
/// </summary>
public static class AbilityComponentsLookup
{
    /// <summary>
    /// Index 0 starts a block of Ability-prefixed entries that runs to AbilityTriggerListener at
    /// 33; inside it the names are ordered by the text after the prefix, so AbilityHandler (8) sits
    /// between AbilityGhostRemovedListener (7) and AbilityHandlerRemovedListener (9).
    /// </summary>
    public const int AbilityAbilityHandlerRemovedListener = 0;
    public const int AbilityAbilityTargetListener = 1;
    /// <summary>
    /// The Listener and RemovedListener variants of one name take adjacent indices, because
    /// "Listener" sorts before "RemovedListener" after a shared prefix; here AbilityAnyCardListener
    /// is 2 and AbilityAnyCardRemovedListener is 3.
    /// </summary>
    public const int AbilityAnyCardListener = 2;
    public const int AbilityAnyCardRemovedListener = 3;
    public const int AbilityAnyTargetListener = 4;
    public const int AbilityAnyTargetRemovedListener = 5;
    public const int AbilityGhostListener = 6;
    public const int AbilityGhostRemovedListener = 7;
    /// <summary>
    /// AbilityHandler (8) comes before AbilityHandlerRemovedListener (9) because a name sorts ahead
    /// of any longer name that starts with it.
    /// </summary>
    public const int AbilityHandler = 8;
    public const int AbilityHandlerRemovedListener = 9;
    public const int AbilityHitListener = 10;
    public const int AbilityLevelListener = 11;
    public const int AbilityLevelRemovedListener = 12;
    public const int AbilityParentListener = 13;
    public const int AbilityPointTargetListener = 14;
    public const int AbilityPointTargetRemovedListener = 15;
    public const int AbilityPositionListener = 16;
    /// <summary>
    /// AbilityPreparation, AbilityPreparationExplosion and AbilityPreparationExplosionTime take 17,
    /// 18 and 19, since each name is a prefix of the next.
    /// </summary>
    public const int AbilityPreparation = 17;
    public const int AbilityPreparationExplosion = 18;
    public const int AbilityPreparationExplosionTime = 19;
    /// <summary>
    /// AbilityResult, AbilityResultDealDamage and AbilityResultSuccess fill 20 to 22 under the same
    /// prefix rule.
    /// </summary>
    public const int AbilityResult = 20;
    public const int AbilityResultDealDamage = 21;
    public const int AbilityResultSuccess = 22;
    public const int AbilityTarget = 23;
    /// <summary>
    /// The TimeRemaining pair takes 24 and 25 and the TimeScale pair takes 26 and 27, with each
    /// Listener directly followed by its RemovedListener.
    /// </summary>
    public const int AbilityTimeRemainingListener = 24;
    public const int AbilityTimeRemainingRemovedListener = 25;
    public const int AbilityTimeScaleListener = 26;
    public const int AbilityTimeScaleRemovedListener = 27;
    /// <summary>
    /// AbilityTrail (28) comes before AbilityTrajectory (29) because "i" sorts before "j" at the
    /// first differing letter; the three longer AbilityTrajectory names that follow keep 30 to 32.
    /// </summary>
    public const int AbilityTrail = 28;
    public const int AbilityTrajectory = 29;
    public const int AbilityTrajectoryHandlerStartPosition = 30;
    public const int AbilityTrajectoryLastCalculatePart = 31;
    public const int AbilityTrajectoryRemoveOnArrived = 32;
    /// <summary>
    /// This is the last Ability-prefixed entry; AbsorbingAmount at 34 follows it because "Abs"
    /// sorts after "Abi".
    /// </summary>
    public const int AbilityTriggerListener = 33;
    /// <summary>
    /// The three Absorbing-prefixed entries take 34 to 36 and close the run of names that sort
    /// before "Any".
    /// </summary>
    public const int AbsorbingAmount = 34;
    public const int AbsorbingShieldElement = 35;
    public const int AbsorbingTurboElement = 36;
    /// <summary>
    /// Index 37 begins the Any-prefixed block, which spans 35 entries through
    /// AnyTurboSlamElementRemovedListener at 71; every name in it ends in Listener.
    /// </summary>
    public const int AnyAbilityPreparationListener = 37;
    public const int AnyAbilityPreparationRemovedListener = 38;
    public const int AnyAbilityResultSuccessListener = 39;
    public const int AnyAbilityTrailListener = 40;
    public const int AnyAbsorbingShieldElementListener = 41;
    public const int AnyAbsorbingTurboElementListener = 42;
    /// <summary>
    /// AnyDroneBulletHitListener (43) comes before AnyDroneBulletListener (44) because "H" sorts
    /// before "L" after the shared AnyDroneBullet prefix.
    /// </summary>
    public const int AnyDroneBulletHitListener = 43;
    public const int AnyDroneBulletListener = 44;
    public const int AnyDroneDurationListener = 45;
    public const int AnyDroneDurationRemovedListener = 46;
    public const int AnyDroneElementListener = 47;
    public const int AnyDroneHideListener = 48;
    public const int AnyDroneLaunchListener = 49;
    public const int AnyDroneLaunchRemovedListener = 50;
    public const int AnyEmpListener = 51;
    public const int AnyEnergySpeedUpListener = 52;
    public const int AnyFlamethrowerListener = 53;
    public const int AnyFlashListener = 54;
    public const int AnyHarpoonElementListener = 55;
    public const int AnyHarpoonHolderListener = 56;
    public const int AnyHarpoonHookListener = 57;
    public const int AnyHealingShieldElementListener = 58;
    public const int AnyMineElementListener = 59;
    public const int AnyPreparationShockListener = 60;
    public const int AnyRegenerationListener = 61;
    public const int AnyRocketDropWaitTimeRemainingListener = 62;
    public const int AnyRocketElementListener = 63;
    public const int AnyRocketFlameListener = 64;
    public const int AnyRocketSwarmElementListener = 65;
    public const int AnyShieldElementListener = 66;
    public const int AnyShieldElementRemovedListener = 67;
    public const int AnyShockHitElementListener = 68;
    public const int AnySpikesElementListener = 69;
    public const int AnyTurboSlamElementListener = 70;
    public const int AnyTurboSlamElementRemovedListener = 71;
    /// <summary>
    /// AreaDamage at 72 is the first name after the Any block, since "Are" sorts after "Any".
    /// </summary>
    public const int AreaDamage = 72;
    public const int ArrivedOnTrajectoryPoint = 73;
    /// <summary>
    /// Asset (74) comes before AssetLoaded (75) by the rule that a name sorts ahead of any longer
    /// name starting with it.
    /// </summary>
    public const int Asset = 74;
    public const int AssetLoaded = 75;
    public const int AtomicRocketElement = 76;
    public const int BeaconEffect = 77;
    public const int BeaconElement = 78;
    public const int BoomJumpTrail = 79;
    public const int BulletDirection = 80;
    public const int BulletDirectionListener = 81;
    public const int Card = 82;
    public const int CollisionDisabled = 83;
    /// <summary>
    /// Destroyed (84) comes before DestroyOnTimeRemainingRemove (85), which shows the order
    /// compares letters without regard to case; by raw character codes, uppercase "O" would sort
    /// before "e" and reverse these two.
    /// </summary>
    public const int Destroyed = 84;
    public const int DestroyOnTimeRemainingRemove = 85;
    public const int DroneBullet = 86;
    public const int DroneBulletHit = 87;
    public const int DroneDuration = 88;
    public const int DroneElement = 89;
    public const int DroneHide = 90;
    public const int DroneLaunch = 91;
    public const int ElementBlink = 92;
    public const int ElementBlinkListener = 93;
    public const int ElementBlinkRemovedListener = 94;
    public const int Emitter = 95;
    public const int Emp = 96;
    public const int EnemyAim = 97;
    public const int EnergySpeedUp = 98;
    public const int Flamethrower = 99;
    public const int Flash = 100;
    public const int FrozenRocketEffect = 101;
    public const int FrozenRocketElement = 102;
    public const int Ghost = 103;
    public const int GrenadeElement = 104;
    public const int GrenadeVolley = 105;
    public const int Handler = 106;
    public const int HarpoonDragging = 107;
    public const int HarpoonElement = 108;
    public const int HarpoonHolder = 109;
    public const int HarpoonHook = 110;
    /// <summary>
    /// HarpoonHookState (111) and HarpoonHookStateListener (112) sit between HarpoonHook (110) and
    /// HarpoonLaunch (113), because all three share the HarpoonHook prefix and "L" of Launch comes
    /// later.
    /// </summary>
    public const int HarpoonHookState = 111;
    public const int HarpoonHookStateListener = 112;
    public const int HarpoonLaunch = 113;
    public const int HarpoonReel = 114;
    public const int HealingShieldElement = 115;
    public const int Hit = 116;
    public const int Level = 117;
    public const int MineElement = 118;
    public const int Parent = 119;
    public const int PointTarget = 120;
    public const int PoolView = 121;
    /// <summary>
    /// Position at 122 pairs with componentNames[122] = "Position" and componentTypes[122] =
    /// typeof(PositionComponent); any edit has to keep all three in step.
    /// </summary>
    public const int Position = 122;
    public const int PreparationShock = 123;
    public const int Regeneration = 124;
    public const int RelativePosition = 125;
    public const int Rigidbody = 126;
    public const int RocketDropWaitTimeRemaining = 127;
    public const int RocketElement = 128;
    public const int RocketFlame = 129;
    public const int RocketInfo = 130;
    /// <summary>
    /// RocketLaunch (131) is followed by RocketLaunchListener (132), RocketLaunchRemovedListener
    /// (133) and RocketLaunchVelocity (134), ordered by the text after the shared prefix: L, R, V.
    /// </summary>
    public const int RocketLaunch = 131;
    public const int RocketLaunchListener = 132;
    public const int RocketLaunchRemovedListener = 133;
    public const int RocketLaunchVelocity = 134;
    public const int RocketSwarmElement = 135;
    public const int RocketVelocityStopSpeed = 136;
    public const int ShieldElement = 137;
    public const int ShockHitElement = 138;
    public const int ShockShot = 139;
    public const int Slowdown = 140;
    public const int SmartRocketElement = 141;
    public const int Speed = 142;
    public const int SpikesElement = 143;
    public const int Target = 144;
    public const int TargetSelector = 145;
    /// <summary>
    /// TimeRemaining (146) and TimeScale (147) are entries separate from
    /// AbilityTimeRemainingListener (24) and AbilityTimeScaleListener (26); each name gets its own
    /// slot even when another name contains it.
    /// </summary>
    public const int TimeRemaining = 146;
    public const int TimeScale = 147;
    public const int Transform = 148;
    /// <summary>
    /// TransformListener directly follows Transform (148) under the prefix rule.
    /// </summary>
    public const int TransformListener = 149;
    public const int Trigger = 150;
    public const int TurboElement = 151;
    public const int TurboSlamElement = 152;
    public const int View = 153;
    public const int Wheel = 154;
    /// <summary>
    /// WheelListener holds the highest index, 155, which has to equal TotalComponents minus one;
    /// otherwise an index would fall outside arrays sized by TotalComponents.
    /// </summary>
    public const int WheelListener = 155;

    /// <summary>
    /// The number of component indices, here 156, which equals WheelListener plus one and the
    /// length of both arrays below. Adding a component means raising this by one, inserting its
    /// constant in alphabetical position and shifting every later constant up by one.
    /// </summary>
    public const int TotalComponents = 156;

    /// <summary>
    /// Display names indexed by the constants above, one string per component without the Component
    /// suffix; its 156 entries follow the constant order exactly, so componentNames[Level] is
    /// "Level". readonly binds the field to this one array instance, which every reader shares.
    /// </summary>
    public static readonly string[] componentNames = {
        "AbilityAbilityHandlerRemovedListener",
        "AbilityAbilityTargetListener",
        "AbilityAnyCardListener",
        "AbilityAnyCardRemovedListener",
        "AbilityAnyTargetListener",
        "AbilityAnyTargetRemovedListener",
        "AbilityGhostListener",
        "AbilityGhostRemovedListener",
        "AbilityHandler",
        "AbilityHandlerRemovedListener",
        "AbilityHitListener",
        "AbilityLevelListener",
        "AbilityLevelRemovedListener",
        "AbilityParentListener",
        "AbilityPointTargetListener",
        "AbilityPointTargetRemovedListener",
        "AbilityPositionListener",
        "AbilityPreparation",
        "AbilityPreparationExplosion",
        "AbilityPreparationExplosionTime",
        "AbilityResult",
        "AbilityResultDealDamage",
        "AbilityResultSuccess",
        "AbilityTarget",
        "AbilityTimeRemainingListener",
        "AbilityTimeRemainingRemovedListener",
        "AbilityTimeScaleListener",
        "AbilityTimeScaleRemovedListener",
        "AbilityTrail",
        "AbilityTrajectory",
        "AbilityTrajectoryHandlerStartPosition",
        "AbilityTrajectoryLastCalculatePart",
        "AbilityTrajectoryRemoveOnArrived",
        "AbilityTriggerListener",
        "AbsorbingAmount",
        "AbsorbingShieldElement",
        "AbsorbingTurboElement",
        "AnyAbilityPreparationListener",
        "AnyAbilityPreparationRemovedListener",
        "AnyAbilityResultSuccessListener",
        "AnyAbilityTrailListener",
        "AnyAbsorbingShieldElementListener",
        "AnyAbsorbingTurboElementListener",
        "AnyDroneBulletHitListener",
        "AnyDroneBulletListener",
        "AnyDroneDurationListener",
        "AnyDroneDurationRemovedListener",
        "AnyDroneElementListener",
        "AnyDroneHideListener",
        "AnyDroneLaunchListener",
        "AnyDroneLaunchRemovedListener",
        "AnyEmpListener",
        "AnyEnergySpeedUpListener",
        "AnyFlamethrowerListener",
        "AnyFlashListener",
        "AnyHarpoonElementListener",
        "AnyHarpoonHolderListener",
        "AnyHarpoonHookListener",
        "AnyHealingShieldElementListener",
        "AnyMineElementListener",
        "AnyPreparationShockListener",
        "AnyRegenerationListener",
        "AnyRocketDropWaitTimeRemainingListener",
        "AnyRocketElementListener",
        "AnyRocketFlameListener",
        "AnyRocketSwarmElementListener",
        "AnyShieldElementListener",
        "AnyShieldElementRemovedListener",
        "AnyShockHitElementListener",
        "AnySpikesElementListener",
        "AnyTurboSlamElementListener",
        "AnyTurboSlamElementRemovedListener",
        "AreaDamage",
        "ArrivedOnTrajectoryPoint",
        "Asset",
        "AssetLoaded",
        "AtomicRocketElement",
        "BeaconEffect",
        "BeaconElement",
        "BoomJumpTrail",
        "BulletDirection",
        "BulletDirectionListener",
        "Card",
        "CollisionDisabled",
        "Destroyed",
        "DestroyOnTimeRemainingRemove",
        "DroneBullet",
        "DroneBulletHit",
        "DroneDuration",
        "DroneElement",
        "DroneHide",
        "DroneLaunch",
        "ElementBlink",
        "ElementBlinkListener",
        "ElementBlinkRemovedListener",
        "Emitter",
        "Emp",
        "EnemyAim",
        "EnergySpeedUp",
        "Flamethrower",
        "Flash",
        "FrozenRocketEffect",
        "FrozenRocketElement",
        "Ghost",
        "GrenadeElement",
        "GrenadeVolley",
        "Handler",
        "HarpoonDragging",
        "HarpoonElement",
        "HarpoonHolder",
        "HarpoonHook",
        "HarpoonHookState",
        "HarpoonHookStateListener",
        "HarpoonLaunch",
        "HarpoonReel",
        "HealingShieldElement",
        "Hit",
        "Level",
        "MineElement",
        "Parent",
        "PointTarget",
        "PoolView",
        "Position",
        "PreparationShock",
        "Regeneration",
        "RelativePosition",
        "Rigidbody",
        "RocketDropWaitTimeRemaining",
        "RocketElement",
        "RocketFlame",
        "RocketInfo",
        "RocketLaunch",
        "RocketLaunchListener",
        "RocketLaunchRemovedListener",
        "RocketLaunchVelocity",
        "RocketSwarmElement",
        "RocketVelocityStopSpeed",
        "ShieldElement",
        "ShockHitElement",
        "ShockShot",
        "Slowdown",
        "SmartRocketElement",
        "Speed",
        "SpikesElement",
        "Target",
        "TargetSelector",
        "TimeRemaining",
        "TimeScale",
        "Transform",
        "TransformListener",
        "Trigger",
        "TurboElement",
        "TurboSlamElement",
        "View",
        "Wheel",
        "WheelListener"
    };

    /// <summary>
    /// Component Types in the same index order as componentNames, each being the name plus
    /// Component; for example, entry 8 is typeof(AbilityHandlerComponent) for AbilityHandler = 8.
    /// Reordering one array without the other, or without the constants, would make an index
    /// resolve to the wrong type.
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(AbilityAbilityHandlerRemovedListenerComponent),
        typeof(AbilityAbilityTargetListenerComponent),
        typeof(AbilityAnyCardListenerComponent),
        typeof(AbilityAnyCardRemovedListenerComponent),
        typeof(AbilityAnyTargetListenerComponent),
        typeof(AbilityAnyTargetRemovedListenerComponent),
        typeof(AbilityGhostListenerComponent),
        typeof(AbilityGhostRemovedListenerComponent),
        typeof(AbilityHandlerComponent),
        typeof(AbilityHandlerRemovedListenerComponent),
        typeof(AbilityHitListenerComponent),
        typeof(AbilityLevelListenerComponent),
        typeof(AbilityLevelRemovedListenerComponent),
        typeof(AbilityParentListenerComponent),
        typeof(AbilityPointTargetListenerComponent),
        typeof(AbilityPointTargetRemovedListenerComponent),
        typeof(AbilityPositionListenerComponent),
        typeof(AbilityPreparationComponent),
        typeof(AbilityPreparationExplosionComponent),
        typeof(AbilityPreparationExplosionTimeComponent),
        typeof(AbilityResultComponent),
        typeof(AbilityResultDealDamageComponent),
        typeof(AbilityResultSuccessComponent),
        typeof(AbilityTargetComponent),
        typeof(AbilityTimeRemainingListenerComponent),
        typeof(AbilityTimeRemainingRemovedListenerComponent),
        typeof(AbilityTimeScaleListenerComponent),
        typeof(AbilityTimeScaleRemovedListenerComponent),
        typeof(AbilityTrailComponent),
        typeof(AbilityTrajectoryComponent),
        typeof(AbilityTrajectoryHandlerStartPositionComponent),
        typeof(AbilityTrajectoryLastCalculatePartComponent),
        typeof(AbilityTrajectoryRemoveOnArrivedComponent),
        typeof(AbilityTriggerListenerComponent),
        typeof(AbsorbingAmountComponent),
        typeof(AbsorbingShieldElementComponent),
        typeof(AbsorbingTurboElementComponent),
        typeof(AnyAbilityPreparationListenerComponent),
        typeof(AnyAbilityPreparationRemovedListenerComponent),
        typeof(AnyAbilityResultSuccessListenerComponent),
        typeof(AnyAbilityTrailListenerComponent),
        typeof(AnyAbsorbingShieldElementListenerComponent),
        typeof(AnyAbsorbingTurboElementListenerComponent),
        typeof(AnyDroneBulletHitListenerComponent),
        typeof(AnyDroneBulletListenerComponent),
        typeof(AnyDroneDurationListenerComponent),
        typeof(AnyDroneDurationRemovedListenerComponent),
        typeof(AnyDroneElementListenerComponent),
        typeof(AnyDroneHideListenerComponent),
        typeof(AnyDroneLaunchListenerComponent),
        typeof(AnyDroneLaunchRemovedListenerComponent),
        typeof(AnyEmpListenerComponent),
        typeof(AnyEnergySpeedUpListenerComponent),
        typeof(AnyFlamethrowerListenerComponent),
        typeof(AnyFlashListenerComponent),
        typeof(AnyHarpoonElementListenerComponent),
        typeof(AnyHarpoonHolderListenerComponent),
        typeof(AnyHarpoonHookListenerComponent),
        typeof(AnyHealingShieldElementListenerComponent),
        typeof(AnyMineElementListenerComponent),
        typeof(AnyPreparationShockListenerComponent),
        typeof(AnyRegenerationListenerComponent),
        typeof(AnyRocketDropWaitTimeRemainingListenerComponent),
        typeof(AnyRocketElementListenerComponent),
        typeof(AnyRocketFlameListenerComponent),
        typeof(AnyRocketSwarmElementListenerComponent),
        typeof(AnyShieldElementListenerComponent),
        typeof(AnyShieldElementRemovedListenerComponent),
        typeof(AnyShockHitElementListenerComponent),
        typeof(AnySpikesElementListenerComponent),
        typeof(AnyTurboSlamElementListenerComponent),
        typeof(AnyTurboSlamElementRemovedListenerComponent),
        typeof(AreaDamageComponent),
        typeof(ArrivedOnTrajectoryPointComponent),
        typeof(AssetComponent),
        typeof(AssetLoadedComponent),
        typeof(AtomicRocketElementComponent),
        typeof(BeaconEffectComponent),
        typeof(BeaconElementComponent),
        typeof(BoomJumpTrailComponent),
        typeof(BulletDirectionComponent),
        typeof(BulletDirectionListenerComponent),
        typeof(CardComponent),
        typeof(CollisionDisabledComponent),
        typeof(DestroyedComponent),
        typeof(DestroyOnTimeRemainingRemoveComponent),
        typeof(DroneBulletComponent),
        typeof(DroneBulletHitComponent),
        typeof(DroneDurationComponent),
        typeof(DroneElementComponent),
        typeof(DroneHideComponent),
        typeof(DroneLaunchComponent),
        typeof(ElementBlinkComponent),
        typeof(ElementBlinkListenerComponent),
        typeof(ElementBlinkRemovedListenerComponent),
        typeof(EmitterComponent),
        typeof(EmpComponent),
        typeof(EnemyAimComponent),
        typeof(EnergySpeedUpComponent),
        typeof(FlamethrowerComponent),
        typeof(FlashComponent),
        typeof(FrozenRocketEffectComponent),
        typeof(FrozenRocketElementComponent),
        typeof(GhostComponent),
        typeof(GrenadeElementComponent),
        typeof(GrenadeVolleyComponent),
        typeof(HandlerComponent),
        typeof(HarpoonDraggingComponent),
        typeof(HarpoonElementComponent),
        typeof(HarpoonHolderComponent),
        typeof(HarpoonHookComponent),
        typeof(HarpoonHookStateComponent),
        typeof(HarpoonHookStateListenerComponent),
        typeof(HarpoonLaunchComponent),
        typeof(HarpoonReelComponent),
        typeof(HealingShieldElementComponent),
        typeof(HitComponent),
        typeof(LevelComponent),
        typeof(MineElementComponent),
        typeof(ParentComponent),
        typeof(PointTargetComponent),
        typeof(PoolViewComponent),
        typeof(PositionComponent),
        typeof(PreparationShockComponent),
        typeof(RegenerationComponent),
        typeof(RelativePositionComponent),
        typeof(RigidbodyComponent),
        typeof(RocketDropWaitTimeRemainingComponent),
        typeof(RocketElementComponent),
        typeof(RocketFlameComponent),
        typeof(RocketInfoComponent),
        typeof(RocketLaunchComponent),
        typeof(RocketLaunchListenerComponent),
        typeof(RocketLaunchRemovedListenerComponent),
        typeof(RocketLaunchVelocityComponent),
        typeof(RocketSwarmElementComponent),
        typeof(RocketVelocityStopSpeedComponent),
        typeof(ShieldElementComponent),
        typeof(ShockHitElementComponent),
        typeof(ShockShotComponent),
        typeof(SlowdownComponent),
        typeof(SmartRocketElementComponent),
        typeof(SpeedComponent),
        typeof(SpikesElementComponent),
        typeof(TargetComponent),
        typeof(TargetSelectorComponent),
        typeof(TimeRemainingComponent),
        typeof(TimeScaleComponent),
        typeof(TransformComponent),
        typeof(TransformListenerComponent),
        typeof(TriggerComponent),
        typeof(TurboElementComponent),
        typeof(TurboSlamElementComponent),
        typeof(ViewComponent),
        typeof(WheelComponent),
        typeof(WheelListenerComponent)
    };
}

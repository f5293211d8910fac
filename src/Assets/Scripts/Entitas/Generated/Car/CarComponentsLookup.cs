    /// <summary>
    /// Fixes the numbering of every component in the Car context. Each constant is an index, and
    /// the two arrays hold that component's display name and its System.Type at the same position.
    /// Entitas identifies components by such integers, so Car = 29 is valid only while
    /// componentNames[29] is "Car" and componentTypes[29] is typeof(CarComponent). TotalComponents
    /// gives the number of indices, which is one past the highest. The constants, the names and the
    /// types have to change together; moving one entry without the others makes an index point at
    /// the wrong name or type.
    /// </summary>
    public static class CarComponentsLookup {
    
        /// <summary>
        /// Numbering starts at 0 and runs without gaps to 118, so each constant also serves as an
        /// array position in componentNames and componentTypes.
        /// </summary>
        public const int AbsorbingShield = 0;
        public const int AbsorbingShieldRemovedListener = 1;
        public const int AbsorbingTurbo = 2;
        public const int AbsorbingTurboRemovedListener = 3;
        /// <summary>
        /// These values are const, so C# copies them into every compiled use. After renumbering,
        /// code in other assemblies keeps the old numbers until it is rebuilt.
        /// </summary>
        public const int Active = 4;
        public const int AnyCarTypeListener = 5;
        public const int AnyShieldRemovedListener = 6;
        public const int Asset = 7;
        public const int AssetLoaded = 8;
        public const int BeaconMark = 9;
        public const int BodyPosition = 10;
        public const int BodyRotationRoot = 11;
        public const int BossLevel = 12;
        public const int Bot = 13;
        public const int BotCooldown = 14;
        public const int CameraTarget = 15;
        /// <summary>
        /// CarActiveListener and CarActiveRemovedListener are separate indices, 16 and 17, so a
        /// matcher on one of them does not match an entity that holds only the other.
        /// </summary>
        public const int CarActiveListener = 16;
        public const int CarActiveRemovedListener = 17;
        public const int CarAnyCarEnergyListener = 18;
        public const int CarAnyFinishedListener = 19;
        public const int CarAnyPlaceListener = 20;
        public const int CarAnySlotHandlerListener = 21;
        public const int CarAnySlotHandlerRemovedListener = 22;
        public const int CarAnyUiHandlerListener = 23;
        public const int CarAnyWaveNumberListener = 24;
        public const int CarCards = 25;
        public const int CarCardsCooldownBoost = 26;
        public const int CarCardsListener = 27;
        public const int CarCardsRemovedListener = 28;
        /// <summary>
        /// Car sits at 29, between CarCardsRemovedListener and CarDamage, and both arrays hold
        /// "Car" and typeof(CarComponent) at that same position. The order is not the plain order
        /// of these constant names, so place any new entry by its position in all three lists
        /// rather than by the alphabet.
        /// </summary>
        public const int Car = 29;
        public const int CarDamage = 30;
        public const int CarDamageListener = 31;
        public const int CarDamageResistance = 32;
        public const int CarEmitters = 33;
        public const int CarEmittersListener = 34;
        public const int CarEmittersRemovedListener = 35;
        public const int CarEnergy = 36;
        public const int CarGatheredDamage = 37;
        public const int CarGatheredHealing = 38;
        public const int CarGhostListener = 39;
        public const int CarGhostRemovedListener = 40;
        public const int CarHandlerRemovedListener = 41;
        public const int CarHealed = 42;
        public const int CarHealedListener = 43;
        public const int CarHealth = 44;
        public const int CarHealthListener = 45;
        public const int CarImpulse = 46;
        public const int CarImpulseListener = 47;
        public const int CarKilled = 48;
        public const int CarLevelListener = 49;
        public const int CarLevelRemovedListener = 50;
        public const int CarNameListener = 51;
        public const int CarParentListener = 52;
        public const int CarPhysics = 53;
        public const int CarPhysicsListener = 54;
        public const int CarPlayerListener = 55;
        public const int CarPositionListener = 56;
        /// <summary>
        /// CarsCount at 57 comes before CarSortingOrder at 58, another place where the order
        /// differs from a case-sensitive sort. Inserting an entry anywhere shifts every later entry
        /// up by one, which changes every index that follows it.
        /// </summary>
        public const int CarsCount = 57;
        public const int CarSortingOrder = 58;
        public const int CarSortingOrderListener = 59;
        public const int CarStartType = 60;
        public const int CarStartTypeListener = 61;
        public const int CarStartTypeRemovedListener = 62;
        public const int CarTimeRemainingListener = 63;
        public const int CarTimeRemainingRemovedListener = 64;
        public const int CarTimeScaleListener = 65;
        public const int CarTimeScaleRemovedListener = 66;
        public const int CarTorque = 67;
        public const int CarTorqueListener = 68;
        public const int CarType = 69;
        public const int CarUiHandlerListener = 70;
        public const int Culled = 71;
        public const int CullingData = 72;
        /// <summary>
        /// Destroyed is 73 here, while the camera matchers use 10 for theirs. Each context keeps
        /// its own numbering, so an index means something only together with its own context's
        /// lookup.
        /// </summary>
        public const int Destroyed = 73;
        public const int EnergyBoost = 74;
        public const int EnergyConsumption = 75;
        public const int Finished = 76;
        public const int FlashImmortality = 77;
        public const int FrozenAbilitiesByRocket = 78;
        public const int Ghost = 79;
        public const int Group = 80;
        public const int Handler = 81;
        public const int Healing = 82;
        public const int HealingShield = 83;
        public const int HealingShieldRemovedListener = 84;
        public const int HittedByTurboSlam = 85;
        public const int IncomingDamage = 86;
        public const int Level = 87;
        public const int MotionEdgeDamping = 88;
        public const int MotionIdle = 89;
        public const int MotionMoving = 90;
        public const int MotionSnappingPoint = 91;
        public const int Name = 92;
        public const int Offscreen = 93;
        public const int OnBump = 94;
        public const int OnBumpListener = 95;
        /// <summary>
        /// Parent is 96 here and 13 in the camera numbering, another shared name with a different
        /// index per context.
        /// </summary>
        public const int Parent = 96;
        public const int Place = 97;
        public const int Player = 98;
        public const int PlayerHas = 99;
        public const int PoolView = 100;
        public const int Position = 101;
        public const int RelativePosition = 102;
        public const int Replaced = 103;
        public const int Roll = 104;
        public const int Scale = 105;
        public const int Shield = 106;
        public const int ShieldListener = 107;
        public const int SlotHandler = 108;
        public const int SpeedBoost = 109;
        public const int SpeedBoostListener = 110;
        public const int TimeRemaining = 111;
        public const int TimeScale = 112;
        public const int TurboSlam = 113;
        public const int TurboSlamListener = 114;
        public const int TurboSlamRemovedListener = 115;
        public const int UiHandler = 116;
        public const int View = 117;
        /// <summary>
        /// WaveNumber holds the highest index, 118.
        /// </summary>
        public const int WaveNumber = 118;

        /// <summary>
        /// One past the highest index: 118 + 1 = 119, which also equals the entry count of both
        /// arrays below. Adding an entry means raising this value along with it.
        /// </summary>
        public const int TotalComponents = 119;

        /// <summary>
        /// Display names indexed by the constants above. Each is the component type's name without
        /// its Component suffix; for example, componentNames[101] is "Position" for
        /// PositionComponent. This array plays the same role for Car that
        /// CameraComponentsLookup.componentNames plays in the camera matchers. readonly fixes only
        /// the array reference: its elements can still be reassigned, and any write changes the
        /// name seen by every user of this shared array.
        /// </summary>
        public static readonly string[] componentNames = {
            "AbsorbingShield",
            "AbsorbingShieldRemovedListener",
            "AbsorbingTurbo",
            "AbsorbingTurboRemovedListener",
            "Active",
            "AnyCarTypeListener",
            "AnyShieldRemovedListener",
            "Asset",
            "AssetLoaded",
            "BeaconMark",
            "BodyPosition",
            "BodyRotationRoot",
            "BossLevel",
            "Bot",
            "BotCooldown",
            "CameraTarget",
            "CarActiveListener",
            "CarActiveRemovedListener",
            "CarAnyCarEnergyListener",
            "CarAnyFinishedListener",
            "CarAnyPlaceListener",
            "CarAnySlotHandlerListener",
            "CarAnySlotHandlerRemovedListener",
            "CarAnyUiHandlerListener",
            "CarAnyWaveNumberListener",
            "CarCards",
            "CarCardsCooldownBoost",
            "CarCardsListener",
            "CarCardsRemovedListener",
            "Car",
            "CarDamage",
            "CarDamageListener",
            "CarDamageResistance",
            "CarEmitters",
            "CarEmittersListener",
            "CarEmittersRemovedListener",
            "CarEnergy",
            "CarGatheredDamage",
            "CarGatheredHealing",
            "CarGhostListener",
            "CarGhostRemovedListener",
            "CarHandlerRemovedListener",
            "CarHealed",
            "CarHealedListener",
            "CarHealth",
            "CarHealthListener",
            "CarImpulse",
            "CarImpulseListener",
            "CarKilled",
            "CarLevelListener",
            "CarLevelRemovedListener",
            "CarNameListener",
            "CarParentListener",
            "CarPhysics",
            "CarPhysicsListener",
            "CarPlayerListener",
            "CarPositionListener",
            "CarsCount",
            "CarSortingOrder",
            "CarSortingOrderListener",
            "CarStartType",
            "CarStartTypeListener",
            "CarStartTypeRemovedListener",
            "CarTimeRemainingListener",
            "CarTimeRemainingRemovedListener",
            "CarTimeScaleListener",
            "CarTimeScaleRemovedListener",
            "CarTorque",
            "CarTorqueListener",
            "CarType",
            "CarUiHandlerListener",
            "Culled",
            "CullingData",
            "Destroyed",
            "EnergyBoost",
            "EnergyConsumption",
            "Finished",
            "FlashImmortality",
            "FrozenAbilitiesByRocket",
            "Ghost",
            "Group",
            "Handler",
            "Healing",
            "HealingShield",
            "HealingShieldRemovedListener",
            "HittedByTurboSlam",
            "IncomingDamage",
            "Level",
            "MotionEdgeDamping",
            "MotionIdle",
            "MotionMoving",
            "MotionSnappingPoint",
            "Name",
            "Offscreen",
            "OnBump",
            "OnBumpListener",
            "Parent",
            "Place",
            "Player",
            "PlayerHas",
            "PoolView",
            "Position",
            "RelativePosition",
            "Replaced",
            "Roll",
            "Scale",
            "Shield",
            "ShieldListener",
            "SlotHandler",
            "SpeedBoost",
            "SpeedBoostListener",
            "TimeRemaining",
            "TimeScale",
            "TurboSlam",
            "TurboSlamListener",
            "TurboSlamRemovedListener",
            "UiHandler",
            "View",
            "WaveNumber"
        };

        /// <summary>
        /// Component types stored at the same indices as the names. For example, componentTypes[29]
        /// is typeof(CarComponent) for Car = 29, and componentTypes[118] is
        /// typeof(WaveNumberComponent). Each type appears only once, so a type corresponds to
        /// exactly one index. As with componentNames, readonly protects only the reference, not the
        /// elements.
        /// </summary>
        public static readonly System.Type[] componentTypes = {
            typeof(AbsorbingShieldComponent),
            typeof(AbsorbingShieldRemovedListenerComponent),
            typeof(AbsorbingTurboComponent),
            typeof(AbsorbingTurboRemovedListenerComponent),
            typeof(ActiveComponent),
            typeof(AnyCarTypeListenerComponent),
            typeof(AnyShieldRemovedListenerComponent),
            typeof(AssetComponent),
            typeof(AssetLoadedComponent),
            typeof(BeaconMarkComponent),
            typeof(BodyPositionComponent),
            typeof(BodyRotationRootComponent),
            typeof(BossLevelComponent),
            typeof(BotComponent),
            typeof(BotCooldownComponent),
            typeof(CameraTargetComponent),
            typeof(CarActiveListenerComponent),
            typeof(CarActiveRemovedListenerComponent),
            typeof(CarAnyCarEnergyListenerComponent),
            typeof(CarAnyFinishedListenerComponent),
            typeof(CarAnyPlaceListenerComponent),
            typeof(CarAnySlotHandlerListenerComponent),
            typeof(CarAnySlotHandlerRemovedListenerComponent),
            typeof(CarAnyUiHandlerListenerComponent),
            typeof(CarAnyWaveNumberListenerComponent),
            typeof(CarCardsComponent),
            typeof(CarCardsCooldownBoostComponent),
            typeof(CarCardsListenerComponent),
            typeof(CarCardsRemovedListenerComponent),
            typeof(CarComponent),
            typeof(CarDamageComponent),
            typeof(CarDamageListenerComponent),
            typeof(CarDamageResistanceComponent),
            typeof(CarEmittersComponent),
            typeof(CarEmittersListenerComponent),
            typeof(CarEmittersRemovedListenerComponent),
            typeof(CarEnergyComponent),
            typeof(CarGatheredDamageComponent),
            typeof(CarGatheredHealingComponent),
            typeof(CarGhostListenerComponent),
            typeof(CarGhostRemovedListenerComponent),
            typeof(CarHandlerRemovedListenerComponent),
            typeof(CarHealedComponent),
            typeof(CarHealedListenerComponent),
            typeof(CarHealthComponent),
            typeof(CarHealthListenerComponent),
            typeof(CarImpulseComponent),
            typeof(CarImpulseListenerComponent),
            typeof(CarKilledComponent),
            typeof(CarLevelListenerComponent),
            typeof(CarLevelRemovedListenerComponent),
            typeof(CarNameListenerComponent),
            typeof(CarParentListenerComponent),
            typeof(CarPhysicsComponent),
            typeof(CarPhysicsListenerComponent),
            typeof(CarPlayerListenerComponent),
            typeof(CarPositionListenerComponent),
            typeof(CarsCountComponent),
            typeof(CarSortingOrderComponent),
            typeof(CarSortingOrderListenerComponent),
            typeof(CarStartTypeComponent),
            typeof(CarStartTypeListenerComponent),
            typeof(CarStartTypeRemovedListenerComponent),
            typeof(CarTimeRemainingListenerComponent),
            typeof(CarTimeRemainingRemovedListenerComponent),
            typeof(CarTimeScaleListenerComponent),
            typeof(CarTimeScaleRemovedListenerComponent),
            typeof(CarTorqueComponent),
            typeof(CarTorqueListenerComponent),
            typeof(CarTypeComponent),
            typeof(CarUiHandlerListenerComponent),
            typeof(CulledComponent),
            typeof(CullingDataComponent),
            typeof(DestroyedComponent),
            typeof(EnergyBoostComponent),
            typeof(EnergyConsumptionComponent),
            typeof(FinishedComponent),
            typeof(FlashImmortalityComponent),
            typeof(FrozenAbilitiesByRocketComponent),
            typeof(GhostComponent),
            typeof(GroupComponent),
            typeof(HandlerComponent),
            typeof(HealingComponent),
            typeof(HealingShieldComponent),
            typeof(HealingShieldRemovedListenerComponent),
            typeof(HittedByTurboSlamComponent),
            typeof(IncomingDamageComponent),
            typeof(LevelComponent),
            typeof(MotionEdgeDampingComponent),
            typeof(MotionIdleComponent),
            typeof(MotionMovingComponent),
            typeof(MotionSnappingPointComponent),
            typeof(NameComponent),
            typeof(OffscreenComponent),
            typeof(OnBumpComponent),
            typeof(OnBumpListenerComponent),
            typeof(ParentComponent),
            typeof(PlaceComponent),
            typeof(PlayerComponent),
            typeof(PlayerHasComponent),
            typeof(PoolViewComponent),
            typeof(PositionComponent),
            typeof(RelativePositionComponent),
            typeof(ReplacedComponent),
            typeof(RollComponent),
            typeof(ScaleComponent),
            typeof(ShieldComponent),
            typeof(ShieldListenerComponent),
            typeof(SlotHandlerComponent),
            typeof(SpeedBoostComponent),
            typeof(SpeedBoostListenerComponent),
            typeof(TimeRemainingComponent),
            typeof(TimeScaleComponent),
            typeof(TurboSlamComponent),
            typeof(TurboSlamListenerComponent),
            typeof(TurboSlamRemovedListenerComponent),
            typeof(UiHandlerComponent),
            typeof(ViewComponent),
            typeof(WaveNumberComponent)
        };
    }

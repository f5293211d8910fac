/*
 * Holds the inspector-tuned settings for one bot ability: its CardType, the energy it needs, a
 * base weight, and one nested settings object per ability kind. The Odin attributes draw it as two
 * boxes side by side. The common fields go in the left box. The right box draws only the nested
 * object whose ShowIf value equals the chosen abilityType. Each nested class is a plain set of
 * public fields: mostly int weights, paired with float distances or with bool switches that reveal
 * further fields. Nothing here is computed or checked at run time, and limits such as MinValue act
 * only in the inspector.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// InlineProperty draws this object's fields where it is embedded instead of under a foldout. Every
/// nested settings class below carries the same attribute, so the chosen ability's fields appear
/// directly in the right box.
/// </summary>
[InlineProperty]
public class BotBehaviourData
{
	/// <summary>
	/// Left half of the "Split" row; HideLabel leaves the enum dropdown without a caption. Changing
	/// this value only switches which nested object is drawn. None of them is cleared, so values
	/// entered under another type stay stored.
	/// </summary>
	[HorizontalGroup("Split")] [BoxGroup("Split/Left", ShowLabel = false)] [HideLabel] [LabelWidth(100)]
	public CardType abilityType;

	/// <summary>
	/// MinValue(0) stops the inspector from accepting a negative amount; a value assigned from code
	/// is not clamped by this attribute.
	/// </summary>
	[BoxGroup("Split/Left")] [MinValue(0)] [LabelWidth(100)]
	public int energyMinimum;

	/// <summary>
	/// Also limited to zero or more only in the inspector. It is a separate field from the
	/// per-ability weights in the nested objects, and nothing in this class combines them.
	/// </summary>
	[BoxGroup("Split/Left")] [MinValue(0)] [LabelWidth(100)]
	public int baseWeight;
	
	/// <summary>
	/// Right half of the row, and order 1 places its box after the left one. This field and the 27
	/// after it each have a ShowIf on a distinct CardType, 28 in all, so at most one is drawn at a
	/// time. An abilityType that matches none of them leaves the box empty. None has an
	/// initializer, so an instance built with new holds null in each until it is set.
	/// </summary>
	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Grenade)]
	[HideLabel]
	public GrenadeData Grenade;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Rocket)]
	[HideLabel]
	public RocketData Rocket;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.SmartRocket)]
	[HideLabel]
	public SmartRocketData SmartRocket;

	[HorizontalGroup("Split", order: 1)]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.AtomicRocket)]
	[HideLabel]
	public AtomicRocketData AtomicRocket;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.RocketSwarm)]
	[HideLabel]
	public RocketSwarmData RocketSwarm;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Shield)]
	[HideLabel]
	public ShieldData Shield;

	[HorizontalGroup("Split", order: 1)]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.AbsorbingShield)]
	[HideLabel]
	public AbsorbingShieldData AbsorbingShield;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.HealingShield)]
	[HideLabel]
	public HealingShieldData HealingShield;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Mine)]
	[HideLabel]
	public MineData Mine;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Spikes)]
	[HideLabel]
	public SpikesData Spikes;

	[HorizontalGroup("Split", order: 1)]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Ghost)]
	[HideLabel]
	public GhostData Ghost;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Turbo)]
	[HideLabel]
	public TurboData Turbo;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.AbsorbingTurbo)]
	[HideLabel]
	public AbsorbingTurboData AbsorbingTurbo;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.TurboSlam)]
	[HideLabel]
	public TurboSlamData TurboSlam;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Drone)]
	[HideLabel]
	public DroneData Drone;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Slowdown)]
	[HideLabel]
	public SlowdownData Slowdown;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Flash)]
	[HideLabel]
	public FlashData Flash;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Roll)]
	[HideLabel]
	public RollData Roll;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Emp)]
	[HideLabel]
	public EmpData Emp;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Flamethrower)]
	[HideLabel]
	public FlamethrowerData Flamethrower;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Shock)]
	[HideLabel]
	public ShockData Shock;
	
	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Harpoon)]
	[HideLabel]
	public HarpoonData Harpoon;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.FrozenRocket)]
	[HideLabel]
	public FrozenRocketData FrozenRocket;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Beacon)]
	[HideLabel]
	public BeaconData Beacon;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.EnergySpeedUp)]
	[HideLabel]
	public EnergySpeedUpData EnergySpeedUp;

	[HorizontalGroup("Split", order: 1)]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.BoomJump)]
	[HideLabel]
	public BoomJumpData BoomJump;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.Regeneration)]
	[HideLabel]
	public RegenerationData Regeneration;

	[HorizontalGroup("Split")]
	[BoxGroup("Split/Right", order: 1, ShowLabel = false)]
	[ShowIf("abilityType", CardType.SelfDestruction)]
	[HideLabel]
	public SelfDestructionData SelfDestruction;
	
	
	/// <summary>
	/// Grenade settings. The bool switch hides the two fields after it while false, but their
	/// values stay stored. The blocks after it each pair a float distance limit with an int weight,
	/// and Space only adds a gap in the inspector.
	/// </summary>
	[InlineProperty]
	public class GrenadeData
	{
		[Space]
		public bool watchesForEnemyElapsingShield;
		
		/// <summary>
		/// ShowIf with true draws this field only while watchesForEnemyElapsingShield is set; the
		/// same holds for the float below.
		/// </summary>
		[ShowIf("watchesForEnemyElapsingShield", true)]
		public int enemyElapsingShieldPlusWeight;
		
		[ShowIf("watchesForEnemyElapsingShield", true)]
		public float enemyElapsingShieldTimeRemaining;

		[Space]
		public int notTargetingOnMePlusWeight;
		
		[Space]
		public float selfDestructionMaxDistance;
		public int noSelfDestructionInRadiusPlusWeight;
		
		[Space]
		public float frontMineOrSpikesMaxDistance;
		public int noFrontMineOrSpikesPlusWeight;

		[Space]
		public float backFlamethrowerMaxDistance;
		public int noBackFlamethrowerPlusWeight;
	}
	
	
	/// <summary>
	/// Rocket declares the same fields as Grenade. The only difference is that
	/// notTargetingOnMePlusWeight comes first, with the shield switch after it.
	/// </summary>
	[InlineProperty]
	public class RocketData
	{
		public int notTargetingOnMePlusWeight;

		[Space]
		public bool watchesForEnemyElapsingShield;
		
		[ShowIf("watchesForEnemyElapsingShield", true)]
		public int enemyElapsingShieldPlusWeight;
		
		[ShowIf("watchesForEnemyElapsingShield", true)]
		public float enemyElapsingShieldTimeRemaining;

		[Space]
		public float selfDestructionMaxDistance;
		public int noSelfDestructionInRadiusPlusWeight;
		
		[Space]
		public float frontMineOrSpikesMaxDistance;
		public int noFrontMineOrSpikesPlusWeight;

		[Space]
		public float backFlamethrowerMaxDistance;
		public int noBackFlamethrowerPlusWeight;
	}
	
	
	/// <summary>
	/// SmartRocket drops the shield switch and adds notOnTheFirstPlacePlusWeight. Its three
	/// distance and weight pairs match Rocket's.
	/// </summary>
	[InlineProperty]
	public class SmartRocketData
	{
		public int notTargetingOnMePlusWeight;
		public int notOnTheFirstPlacePlusWeight;

		[Space]
		public float selfDestructionMaxDistance;
		public int noSelfDestructionInRadiusPlusWeight;
		
		[Space]
		public float frontMineOrSpikesMaxDistance;
		public int noFrontMineOrSpikesPlusWeight;

		[Space]
		public float backFlamethrowerMaxDistance;
		public int noBackFlamethrowerPlusWeight;
	}
	
	
	/// <summary>
	/// AtomicRocket holds only weights, with no distance or switch fields.
	/// notOnTheFirstPlacePlusWeight and onTheFirstPlacePlusWeight are separate fields, and both can
	/// be set at once.
	/// </summary>
	[InlineProperty]
	public class AtomicRocketData
	{
		public int notOnTheFirstPlacePlusWeight;
		public int firstCarHasLowHpPlusWeight;
		public int firstCarUnderHarpoonPlusWeight;
		public int firstCarNotUnderGhostPlusWeight;
		public int firstCarUnderBeaconPlusWeight;
		public int onTheFirstPlacePlusWeight;
	}
	
	
	/// <summary>
	/// RocketSwarm keeps Rocket's three distance and weight pairs and adds onFirstPlacePlusWeight,
	/// without the shield switch.
	/// </summary>
	[InlineProperty]
	public class RocketSwarmData
	{
		public int onFirstPlacePlusWeight;
		
		public int notTargetingOnMePlusWeight;

		[Space]
		public float selfDestructionMaxDistance;
		public int noSelfDestructionInRadiusPlusWeight;
		
		[Space]
		public float frontMineOrSpikesMaxDistance;
		public int noFrontMineOrSpikesPlusWeight;

		[Space]
		public float backFlamethrowerMaxDistance;
		public int noBackFlamethrowerPlusWeight;
	}
	
	
	/// <summary>
	/// In each pair here the weight comes before its distance, the reverse of the rocket classes.
	/// These names also lack the "no" prefix those classes use, so read each field by its own name.
	/// </summary>
	[InlineProperty]
	public class ShieldData
	{
		public int hasTargetingRocketPlusWeight;
		public int hasTargetingShockPlusWeight;
		public int hasTargetingDronePlusWeight;

		[Space]
		public int frontMineOrSpikesPlusWeight;
		public float frontMineOrSpikesMaxDistance;

		[Space]
		public int hasSelfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;

		[Space]
		public int backFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;
	}
	
	
	/// <summary>
	/// AbsorbingShield and HealingShield declare the same fields in the same order.
	/// watchesForCriticalDistanceRocket reveals the critical-distance weight and its float value;
	/// while it is false they are hidden but kept.
	/// </summary>
	[InlineProperty]
	public class AbsorbingShieldData
	{
		public int targetingRocketPlusWeight;
		public int targetingDronePlusWeight;

		[Space]
		public bool watchesForCriticalDistanceRocket;
		
		[ShowIf("watchesForCriticalDistanceRocket", true)]
		public int criticalDistanceRocketPlusWeight;
		
		[ShowIf("watchesForCriticalDistanceRocket", true)]
		public float criticalDistanceRocketValue;

		[Space]
		public int selfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;

		[Space]
		public int backFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;
	}
	
	
	/// <summary>
	/// Same field set as AbsorbingShield; a change to one is not reflected in the other.
	/// </summary>
	[InlineProperty]
	public class HealingShieldData
	{
		public int targetingRocketPlusWeight;
		public int targetingDronePlusWeight;

		[Space]
		public bool watchesForCriticalDistanceRocket;
		
		[ShowIf("watchesForCriticalDistanceRocket", true)]
		public int criticalDistanceRocketPlusWeight;
		
		[ShowIf("watchesForCriticalDistanceRocket", true)]
		public float criticalDistanceRocketValue;

		[Space]
		public int selfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;

		[Space]
		public int backFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;
	}
	
	
	/// <summary>
	/// Mine and Spikes declare the same three weights. Spikes only adds a Space before
	/// onFirstPlacePlusWeight.
	/// </summary>
	[InlineProperty]
	public class MineData
	{
		public int backEnemyPlusWeight;
		public int backEnemyNotShieldedPlusWeight;
		
		public int onFirstPlacePlusWeight;
	}
	
	
	[InlineProperty]
	public class SpikesData
	{
		public int backEnemyPlusWeight;
		public int backEnemyNotShieldedPlusWeight;
		
		[Space]
		public int onFirstPlacePlusWeight;
	}
	
	
	/// <summary>
	/// Ghost has a single float distance, selfDestructionMaxDistance, which sits beside
	/// noSelfDestructionInRadiusPlusWeight. Its other four weights have no distance.
	/// </summary>
	[InlineProperty]
	public class GhostData
	{
		public int noSelfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;
		
		public int lowHpPlusWeight;

		public int onFirstPlacePlusWeight;
		public int threeSecondsAfterStartPassedPlusWeight;

		public int targetingDronePlusWeight;
	}
	
	
	/// <summary>
	/// Turbo has three plain weights and one switch. With no Space above it,
	/// watchesForOvertakeTargetSwitch reveals only overtakeToSwitchTargetPlusWeight.
	/// </summary>
	[InlineProperty]
	public class TurboData
	{
		public int boostEnergyPlusWeight;
		public int forwardCarPlusWeight;
		public int freeForwardCellPlusWeight;

		public bool watchesForOvertakeTargetSwitch;
		
		[ShowIf("watchesForOvertakeTargetSwitch", true)]
		public int overtakeToSwitchTargetPlusWeight;
	}
	
	
	/// <summary>
	/// AbsorbingTurbo holds eight weights and two distances. Each distance belongs to the
	/// self-destruction or back-flamethrower weight just above it.
	/// </summary>
	[InlineProperty]
	public class AbsorbingTurboData
	{
		public int targetingRocketPlusWeight;

		[Space]
		public int hasSelfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;

		[Space]
		public int backFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;

		public int hasTargetingDronePlusWeight;

		public int onFirstPlacePlusWeight;

		public int hasTargetingShockPlusWeight;

		public int firstEnemyUnderGhostWeHaveSecondPlacePlusWeight;
		public int meUnderBeaconPlusWeight;
	}
	
	
	/// <summary>
	/// frontEnemyMaxDistance pairs with frontEnemyPlusWeight, while onLastPlacePlusWeight has no
	/// distance.
	/// </summary>
	[InlineProperty]
	public class TurboSlamData
	{
		public int frontEnemyPlusWeight;
		public float frontEnemyMaxDistance;

		[Space]
		public int onLastPlacePlusWeight;
	}
	
	
	/// <summary>
	/// Drone, Flamethrower and Shock each hold one weight with one float distance and no other
	/// fields.
	/// </summary>
	[InlineProperty]
	public class DroneData
	{
		public int closeEnemyPlusWeight;
		public float closeEnemyMaxDistance;
	}
	
	
	/// <summary>
	/// Only the third weight has a distance field. isCardEnergyReducedWeight lacks the PlusWeight
	/// suffix the others use.
	/// </summary>
	[InlineProperty]
	public class SlowdownData
	{
		public int isCardEnergyReducedWeight;
		public int isEnoughEnergyForTurboSlamPlusWeight;
		public int frontMineOrSpikesAndBackEnemyPlusWeight;
		public float frontMineOrSpikesMaxDistance;
	}
	
	
	/// <summary>
	/// The front mine or spikes weight pairs with its distance; notOnTheFirstPlacePlusWeight stands
	/// alone.
	/// </summary>
	[InlineProperty]
	public class FlashData
	{
		public int frontMineOrSpikesPlusWeight;
		public float frontMineOrSpikesMaxDistance;

		[Space]
		public int notOnTheFirstPlacePlusWeight;
	}
	
	
	/// <summary>
	/// Four of Roll's six weights come with a float distance. hasTargetingRocketPlusWeight and
	/// hasTargetingBeaconPlusWeight have none.
	/// </summary>
	[InlineProperty]
	public class RollData
	{
		public int hasTargetingRocketPlusWeight;

		[Space]
		public int frontMineOrSpikesPlusWeight;
		public float frontMineOrSpikesMaxDistance;

		[Space]
		public int backFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;

		[Space]
		public int backHarpoonHookPlusWeight;
		public float backHarpoonHookMaxDistance;

		[Space]
		public int hasTargetingBeaconPlusWeight;
		[Space]
		public int closestGrenadePlusWeight;
		public float closestGrenadeMaxDistance;
	}
	
	
	/// <summary>
	/// Unlike the shield classes, Emp has no switch around the critical-distance rocket fields, so
	/// they are always drawn.
	/// </summary>
	[InlineProperty]
	public class EmpData
	{
		public int targetingDronePlusWeight;

		public int criticalDistanceRocketPlusWeight;
		public float criticalDistanceRocketValue;

		[Space]
		public int selfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;

		[Space]
		public int backFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;

		/// <summary>
		/// This is the only collection field in these classes. Its values are float, unlike the int
		/// weights elsewhere. Without an initializer it stays null until a serializer or code sets
		/// it.
		/// </summary>
		[Space]
		public Dictionary<CardType, float> surroundingAbilitiesPlusWeight;
	}
	
	
	/// <summary>
	/// Same shape as Drone: one weight and one distance.
	/// </summary>
	[InlineProperty]
	public class FlamethrowerData
	{
		public int frontEnemyPlusWeight;
		public float frontEnemyMaxDistance;
	}
	
	
	[InlineProperty]
	public class ShockData
	{
		public int frontEnemyPlusWeight;
		public float frontEnemyMaxDistance;
	}
	
	
	/// <summary>
	/// Harpoon holds eight weights, and only the back-flamethrower weight has a distance. The front
	/// enemy and front mine checks have no distance field here.
	/// </summary>
	[InlineProperty]
	public class HarpoonData
	{
		public int frontEnemyPlusWeight;
		public int targetingRocketPlusWeight;
		public int frontMineOrSpikesPlusWeight;
		[Space]
		public float backFlamethrowerMaxDistance;
		public int backFlamethrowerPlusWeight;

		[Space]
		public int frontEnemyWithTurboPlusWeight;
		public int frontEnemyUnderShockPlusWeight;
		public int selfUnderHarpoonPlusWeight;
		public int frontEnemyUnderFrozenRocketPlusWeight;
	}
	
	
	/// <summary>
	/// Starts with Grenade's fields in the same order and adds secondPlacePlusWeight and
	/// aliveTwoCarsPlusWeight.
	/// </summary>
	[InlineProperty]
	public class FrozenRocketData
	{
		[Space]
		public bool watchesForEnemyElapsingShield;
		
		[ShowIf("watchesForEnemyElapsingShield", true)]
		public int enemyElapsingShieldPlusWeight;
		
		[ShowIf("watchesForEnemyElapsingShield", true)]
		public float enemyElapsingShieldTimeRemaining;

		[Space]
		public int notTargetingOnMePlusWeight;
		
		[Space]
		public float selfDestructionMaxDistance;
		public int noSelfDestructionInRadiusPlusWeight;
		
		[Space]
		public float frontMineOrSpikesMaxDistance;
		public int noFrontMineOrSpikesPlusWeight;

		[Space]
		public float backFlamethrowerMaxDistance;
		public int noBackFlamethrowerPlusWeight;
		
		[Space]
		public int secondPlacePlusWeight;		
		[Space]
		public int aliveTwoCarsPlusWeight;
	}
	
	
	/// <summary>
	/// Beacon has three distance and weight pairs, plus two weights without a distance.
	/// </summary>
	[InlineProperty]
	public class BeaconData
	{
		public int notTargetingOnMePlusWeight;

		[Space]
		public int noSelfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;

		[Space]
		public int noBackFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;

		[Space]
		public int noFrontMineOrSpikesPlusWeight;
		public float frontMineOrSpikesMaxDistance;

		[Space]
		public int frontEnemyLowHpPlusWeight;
	}
	
	
	[InlineProperty]
	public class EnergySpeedUpData
	{
		/// <summary>
		/// PropertyRange(0, 1) draws a slider, so this is a fraction despite the name: 0.25 means a
		/// quarter of the energy, not 25.
		/// </summary>
		[PropertyRange(0, 1)]
		public float lowAmountEnergyPercent;
		public int lowAmountEnergyPlusWeight;

		[Space]
		public int passedHalfPathPlusWeight;
	}
	
	
	/// <summary>
	/// Three distance and weight pairs, plus three weights without a distance.
	/// </summary>
	[InlineProperty]
	public class BoomJumpData
	{
		public int willNotDiePlusWeight;

		[Space]
		public int noFrontMineOrSpikesPlusWeight;
		public float frontMineOrSpikesMaxDistance;

		[Space]
		public int notOnTheFirstPlacePlusWeight;
		public int targetingDronePlusWeight;

		[Space]
		public int noSelfDestructionInRadiusPlusWeight;
		public float selfDestructionMaxDistance;

		[Space]
		public int noBackFlamethrowerPlusWeight;
		public float backFlamethrowerMaxDistance;
	}
	
	
	/// <summary>
	/// lowHealthValue pairs with lowHealthPlusWeight; the killer-rocket weight has no threshold.
	/// </summary>
	[InlineProperty]
	public class RegenerationData
	{
		public int lowHealthPlusWeight;
		public float lowHealthValue;

		[Space]
		public int hasTargetingKillerRocketPlusWeight;
	}
	
	
	[InlineProperty]
	public class SelfDestructionData
	{
		public int isTankPlusWeight;

		[Space]
		public int willNotDiePlusWeight;

		/// <summary>
		/// Data saved under the field name "closeEnemiesBothSidesPlusWeight" is loaded into this
		/// field. Removing the attribute would drop those values from assets stored under that
		/// name.
		/// </summary>
		[Space]
		[FormerlySerializedAs("closeEnemiesBothSidesPlusWeight")]
		public int closeEnemyPlusWeight;
		public float closeEnemyMaxDistance;
	}
}

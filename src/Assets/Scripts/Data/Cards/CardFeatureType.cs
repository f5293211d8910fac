/// <summary>
/// Card stat kinds; CardsData looks up display metadata by this key and ability data tags per-level
/// feature lists with it.
/// </summary>
public enum CardFeatureType
{
	Damage,
	DamagePerSecond,
	SelfDamage,
	DamageRedirect,
	Armor,
	Repair,
	Slowdown,
	Acceleration,
	EnergyBoost,
	FreezeDuration,
	Duration,
	Range,
	Delay,
	Cooldown
}

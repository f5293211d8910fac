// Sound keys of SoundsData.
public static class Sounds {
	/// <summary>
	/// Each value equals its constant's name, character for character. Because these are keys into
	/// SoundsData, a value must match that data's key exactly, spelling included.
	/// </summary>
	public const string shield_activated = "shield_activated";
	public const string shock_charge_activated = "shock_charge_activated";
	public const string shock_consequence_electric = "shock_consequence_electric";
	public const string shock_shoot = "shock_shoot";
	public const string slowdown_actiavted = "slowdown_actiavted";
	public const string smart_rocket_flight = "smart_rocket_flight";
	public const string smart_rocket_set_target = "smart_rocket_set_target";
	public const string smart_rocket_shooted = "smart_rocket_shooted";
	public const string turbo_activated = "turbo_activated";
	public const string turbo_slam_acceleration = "turbo_slam_acceleration";
	public const string turbo_slam_charge_activated = "turbo_slam_charge_activated";
}


/// <summary>
/// Atomic-rocket tuning on the rocket base: speed, area-damage movement speed and cooldown.
/// </summary>
public class AtomicRocketAbilityInfo : BaseRocketAbilityInfo
{
	public float speed;
	public float speedMoveAreaDamage;
	public float cooldown;
}

/*
 * Shield tuning asset holding only a duration and a cooldown.
 */
using Sirenix.OdinInspector;

public class ShieldAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float cooldown;
}

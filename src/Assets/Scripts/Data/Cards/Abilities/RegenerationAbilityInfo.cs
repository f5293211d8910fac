/*
 * Regeneration tuning asset: duration, regeneration and slow speeds, slowdown and cooldown.
 */
using Sirenix.OdinInspector;

public class RegenerationAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float regenerationSpeed;
	public float slowSpeed;
	public float slowdown;
	public float cooldown;
}

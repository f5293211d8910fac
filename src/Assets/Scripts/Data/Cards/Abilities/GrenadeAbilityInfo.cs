/*
 * Grenade tuning on the rocket base: count and spacing of grenades, flight time, peak height, a
 * DOTween Ease for the rise, and cooldown.
 */
using DG.Tweening;

public class GrenadeAbilityInfo : BaseRocketAbilityInfo
{
	public int grenadesCount;
	public float delayBetweenGrenades;
	public float flightTime;
	public float peakHeight;
	public Ease raiseEase;
	public float cooldown;
}

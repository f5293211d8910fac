/*
 * Abstract base for league reward claim buttons. Awake caches the shared services that subclasses
 * use. ClaimButtonPressed runs the claim sequence only when the subclass's CanClaim allows it.
 * Subclasses supply the eligibility check, the reward grant and the analytics event.
 */
using UnityEngine;

public abstract class LeagueLinkRewardButtonBaseBehaviour : MonoBehaviour
{
    [SerializeField] private GameObject claimVfx;
    [SerializeField] private GameObject claimVfxRoot;

    protected VibrationService vibrationService;
    protected SoundService soundService;
    protected AnalyticsService analyticsService;

    protected abstract bool CanClaim();
    protected abstract void ClaimReward();
    protected abstract void CreateClaimRewardEvent();

    private void Awake()
    {
        vibrationService = Services.sharedInstance.VibrationService;
        soundService = Services.sharedInstance.SoundService;
        analyticsService = Services.sharedInstance.AnalyticsService;
    }

    public void ClaimButtonPressed()
    {
        if (CanClaim())
        {
            // Order of steps: clone and play the claim particle effect under claimVfxRoot, grant
            // the reward, trigger a light vibration, then log the event once the claim has updated
            // state. GetComponent returns null if the prefab has no ParticleSystem.
            ParticleSystem vfx = Instantiate(claimVfx, claimVfxRoot.transform).GetComponent<ParticleSystem>();
            vfx.Play();
            ClaimReward();
            vibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
            CreateClaimRewardEvent();
        }
    }
}

/*
 * Drives the two flag skeletons at a location trigger. On setup both loop the fallen animation.
 * When the entity reports a trigger, both play rise once and then loop idle. Confetti on both
 * particle systems fires once, a fixed time before rise ends, counted down in Update after the
 * trigger.
 */
using Spine.Unity;
using Entitas;
using UnityEngine;

public class FlagTriggerBehaviour : MonoBehaviour, IEventListener, ILocationTriggerListener
{
    private const string FlagFallen = "fallen";
    private const string FlagTriggerIdle = "idle_flag";
    private const string FlagTriggerRise = "rise";
    private const float FlagRiseOffsetDuration = 1f;

    [SerializeField]
    private SkeletonAnimation skeletonAnimationFirstFlag;
    [SerializeField]
    private SkeletonAnimation skeletonAnimationSecondFlag;
    
    [SerializeField]
    private ParticleSystem flagConfettiFirst;
    [SerializeField]
    private ParticleSystem flagConfettiSecond;

    private LocationEntity locationEntity;
    private bool isTriggerFlag;
    private float timeLeftShootConfetti;

    public void CreateListeners(IEntity entity)
    {
        locationEntity = (LocationEntity) entity;
        locationEntity.AddLocationTriggerListener(this);
        skeletonAnimationFirstFlag.AnimationState.SetAnimation(0, FlagFallen, true);
        skeletonAnimationSecondFlag.AnimationState.SetAnimation(0, FlagFallen, true);

        // Countdown is the rise length minus FlagRiseOffsetDuration: a 2.5 s rise gives 1.5 s. If
        // rise lasts one second or less, the value is not positive and Update never fires the
        // confetti.
        timeLeftShootConfetti = skeletonAnimationFirstFlag.skeleton.Data.FindAnimation(FlagTriggerRise).duration - FlagRiseOffsetDuration;
    }

    public void DestroyListeners()
    {
        locationEntity.RemoveLocationTriggerListener(this);
    }

    public void OnTrigger(LocationEntity entity)
    {
        SetFlagTriggerAnimation(skeletonAnimationFirstFlag);
        SetFlagTriggerAnimation(skeletonAnimationSecondFlag);
        isTriggerFlag = true;
    }

    private void Update()
    {
        // The countdown only goes down and is never reset, so confetti fires at most once per
        // instance, even if OnTrigger runs again.
        if (isTriggerFlag && timeLeftShootConfetti > 0)
        {
            timeLeftShootConfetti -= Time.deltaTime;
            if (timeLeftShootConfetti <= 0)
            {
                ConfettiShoot();
            }
        }
    }

    private void SetFlagTriggerAnimation(SkeletonAnimation skeletonAnimation)
    {
        skeletonAnimation.AnimationState.SetAnimation(0, FlagTriggerRise, false);
        // Queued with zero delay on the same track, so idle follows as soon as rise completes.
        skeletonAnimation.AnimationState.AddAnimation(0, FlagTriggerIdle, true, 0f);
    }

    private void ConfettiShoot()
    {
        flagConfettiFirst.Play();
        flagConfettiSecond.Play();
    }
}

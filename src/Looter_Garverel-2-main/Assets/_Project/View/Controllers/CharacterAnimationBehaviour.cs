/*
 * Drives a car character's Spine emotions by building one reaction clip per game event for the
 * given car, then forwarding listener setup and teardown to every clip. All clips share the same
 * skeleton, contexts and car, and they play on the single track TrackCar. CreateListeners must run
 * before DestroyListeners, because the clip array only exists after it.
 */
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;
using Spine.Unity;

public class CharacterAnimationBehaviour : MonoBehaviour, IEventListener
{
    /// <summary>
    /// Every clip uses this track index, so a newly set emotion replaces the one currently running.
    /// </summary>
    public const int TrackCar = 0;

    [SerializeField]
    [Required]
    private SkeletonAnimation skeletonAnimation;

    private BaseCharacterAnimationClip[] clips;
    
    public void CreateListeners(IEntity entity)
    {
        // The direct cast throws InvalidCastException if the entity is not a CarEntity.
        var carEntity = (CarEntity) entity;
        var contexts = Contexts.sharedInstance;
        var services = Services.sharedInstance;

        clips = new BaseCharacterAnimationClip[]
        {
            new ShotCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new PlaceCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new TimeToStartCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new DangerCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new AbilityBlockedCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new AbilitySuccessCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new BumpCharacterAnimationClip(skeletonAnimation, contexts, carEntity, services.TimeService),
            new IdleCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new DamagedCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
            new FinishedCharacterAnimationClip(skeletonAnimation, contexts, carEntity),
        };

        foreach (var clip in clips)
        {
            clip.CreateListeners();
        }
    }

    public void DestroyListeners()
    {
        foreach (var clip in clips)
        {
            clip.DestroyListeners();
        }
    }
}

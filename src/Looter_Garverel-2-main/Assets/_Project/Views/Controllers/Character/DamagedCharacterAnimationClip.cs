/*
 * Shows a pain emotion followed by the idle loop whenever the car's damage component is added or
 * replaced.
 */
using Spine.Unity;
using UnityEngine;

public class DamagedCharacterAnimationClip : BaseCharacterAnimationClip, ICarDamageListener
{
    public DamagedCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar) : base(animation, contexts, characterCar)
    {
    }

    public override void CreateListeners()
    {
        characterCar.AddCarDamageListener(this);
    }

    public override void DestroyListeners()
    {
        characterCar.RemoveCarDamageListener(this);
    }

    /// <summary>
    /// The amount is ignored, so every damage event, including an accumulated replace, triggers the
    /// same reaction.
    /// </summary>
    public void OnCarDamage(CarEntity entity, float amount)
    {
        this.animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, "car_emotions_pain", false);
        this.animation.State.AddAnimation(CharacterAnimationBehaviour.TrackCar, "car_idle", true, 0);
    }
}

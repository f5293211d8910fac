/*
 * Plays a randomly chosen victory or hit emotion when an ability used by this character's car
 * succeeds, then returns to the normal idle loop.
 */
using Spine.Unity;
using UnityEngine;

public class AbilitySuccessCharacterAnimationClip : BaseCharacterAnimationClip, IAnyAbilityResultSuccessListener
{
    private AbilityEntity abilityResultListener;

    public AbilitySuccessCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts,
        CarEntity characterCar) : base(animation, contexts, characterCar)
    {
    }

    public override void CreateListeners()
    {
        // A dedicated ability entity carries the any-result listener and is destroyed again on
        // teardown.
        abilityResultListener = contexts.ability.CreateEntity();
        abilityResultListener.AddAnyAbilityResultSuccessListener(this);
    }

    public override void DestroyListeners()
    {
        abilityResultListener.Destroy();
    }

    public void OnAnyAbilityResultSuccess(AbilityEntity entity, AbilityResultSuccessComponent.Type value)
    {
        if (entity.hasHandler && characterCar == entity.handler.value &&
            value == AbilityResultSuccessComponent.Type.Success)
        {
            var animationName =
                Random.value > 0.5f ? "car_emotions_win" : "car_emotions_hit";
            animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, animationName,
                false);
            animation.State.AddAnimation(CharacterAnimationBehaviour.TrackCar, "car_idle",
                true, 0);
        }
    }
}

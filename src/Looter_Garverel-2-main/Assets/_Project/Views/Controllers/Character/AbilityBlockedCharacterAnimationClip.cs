/*
 * Makes the character look angry when one of its car's abilities is blocked, then queues the
 * foolish idle loop.
 */
using Spine.Unity;

public class AbilityBlockedCharacterAnimationClip : BaseCharacterAnimationClip, IAnyAbilityResultSuccessListener
{
    private AbilityEntity abilityResultEntity;

    public AbilityBlockedCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar)
                                                                                                : base(animation, contexts, characterCar)
    {
    }

    public override void CreateListeners()
    {
        // Any-listeners are held on an entity, so a new ability entity is created just to carry
        // this one, and DestroyListeners destroys it.
        abilityResultEntity = contexts.ability.CreateEntity();
        abilityResultEntity.AddAnyAbilityResultSuccessListener(this);
    }

    public override void DestroyListeners()
    {
        abilityResultEntity.Destroy();
    }

    public void OnAnyAbilityResultSuccess(AbilityEntity entity, AbilityResultSuccessComponent.Type value)
    {
        // The handler is the car that used the ability, so only this car's own Blocked results
        // react.
        if (entity.hasHandler && characterCar == entity.handler.value && value == AbilityResultSuccessComponent.Type.Blocked)
        {
            animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, "car_emotions_angry",
                false);
            // With zero delay, the idle loop starts when the one-shot emotion ends.
            animation.State.AddAnimation(CharacterAnimationBehaviour.TrackCar, "car_idle_foolish",
                true, 0);
        }
    }
}

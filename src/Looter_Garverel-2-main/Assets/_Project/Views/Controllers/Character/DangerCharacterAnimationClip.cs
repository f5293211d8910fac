/*
 * Makes the character look surprised when a shock ability in preparation, a rocket or a rocket
 * swarm element targets this car, then returns to idle.
 */
using Spine.Unity;

public class DangerCharacterAnimationClip : BaseCharacterAnimationClip, IAbilityAnyTargetListener
{
    private AbilityEntity abilityListener;

    public DangerCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar)
                                                                            : base(animation, contexts, characterCar){ }

    public override void CreateListeners()
    {
        // The any-target listener sits on a dedicated ability entity that is destroyed on
        // teardown.
        abilityListener = contexts.ability.CreateEntity();
        abilityListener.AddAbilityAnyTargetListener(this);
    }

    public override void DestroyListeners()
    {
        abilityListener.Destroy();
    }

    public void OnAnyTarget(AbilityEntity entity, CarEntity target)
    {
        // && binds tighter than ||, so the Shock card check applies only to entities with a
        // preparation. Any rocket or swarm element qualifies on its own.
        if (entity.hasAbilityPreparation && entity.abilityPreparation.card == CardType.Shock ||
            entity.isRocketElement || entity.isRocketSwarmElement)
        {
            if (target == characterCar)
            {
                RunAnimation();
            }
        }
    }

    private void RunAnimation()
    {
        animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, "car_emotions_surprised", false);
        animation.State.AddAnimation(CharacterAnimationBehaviour.TrackCar, "car_idle", true, 0);
    }
}

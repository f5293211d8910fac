/*
 * Plays a one-shot "shot" emote on a car character's Spine skeleton whenever a rocket, preparation
 * shock, mine, spikes, flamethrower or drone ability event fires for that character's car.
 * CreateListeners registers this clip for all six event kinds on one fresh ability-context entity.
 * DestroyListeners destroys that entity, so the two calls must be paired. Every handler applies
 * the same ownership filter and then runs one shared animation routine.
 */
using Spine.Unity;
using UnityEngine;

public class ShotCharacterAnimationClip : BaseCharacterAnimationClip, IAnyRocketElementListener, IAnyPreparationShockListener, IAnyMineElementListener,
    IAnySpikesElementListener, IAnyFlamethrowerListener, IAnyDroneElementListener
{
    #region Private fields
    /// <summary>
    /// Ability-context entity that exists only to carry this clip's six listener components;
    /// destroying it drops all of them at once.
    /// </summary>
    private AbilityEntity _elementListener;
    #endregion

    #region Constructor
    public ShotCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar)
        : base(animation, contexts, characterCar)
    {
    }
    #endregion
    
    #region Public methods

    public override void CreateListeners()
    {
        _elementListener = contexts.ability.CreateEntity();
        _elementListener.AddAnyRocketElementListener(this);
        _elementListener.AddAnyPreparationShockListener(this);
        _elementListener.AddAnyMineElementListener(this);
        _elementListener.AddAnySpikesElementListener(this);
        _elementListener.AddAnyFlamethrowerListener(this);
        _elementListener.AddAnyDroneElementListener(this);
    }

    public override void DestroyListeners()
    {
        _elementListener.Destroy();
    }

    public void OnAnyRocketElement(AbilityEntity entity)
    {
        // These events fire for every car, so abilities without a handler, or owned by a different
        // car, are ignored.
        if (entity.hasHandler && entity.handler.value == characterCar)
        {
            RunShotAnimation();
        }
    }

    public void OnAnyPreparationShock(AbilityEntity entity)
    {
        if (entity.hasHandler && entity.handler.value == characterCar)
        {
            RunShotAnimation();
        }
    }

    public void OnAnyMineElement(AbilityEntity entity, MineAbilityInfo info)
    {
        if (entity.hasHandler && entity.handler.value == characterCar)
        {
            RunShotAnimation();
        }
    }

    public void OnAnySpikesElement(AbilityEntity entity, SpikesAbilityInfo info)
    {
        if (entity.hasHandler && entity.handler.value == characterCar)
        {
            RunShotAnimation();
        }
    }

    public void OnAnyFlamethrower(AbilityEntity entity, FlamethrowerAbilityInfo info)
    {
        if (entity.hasHandler && entity.handler.value == characterCar)
        {
            RunShotAnimation();
        }
    }

    public void OnAnyDroneElement(AbilityEntity entity, DroneAbilityInfo info)
    {
        if (entity.hasHandler && entity.handler.value == characterCar)
        {
            RunShotAnimation();
        }
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Track 0 is replaced by the shot animation without looping. car_idle is then queued on the
    /// same track with delay 0, so it starts when the shot ends and loops from then on.
    /// </summary>
    private void RunShotAnimation()
    {
        animation.State.SetAnimation(0, "car_emotions_shot", false);
        animation.State.AddAnimation(0, "car_idle", true, 0);
    }
    #endregion
}

/*
 * Plays a jump emotion when the car is bumped, at most once per half second of game time, then
 * returns to idle.
 */
using Spine.Unity;
using UnityEngine;

public class BumpCharacterAnimationClip : BaseCharacterAnimationClip, IOnBumpListener
{
    private const float Cooldown = 0.5f;
    private readonly ITimeService timeService;
    /// <summary>
    /// This starts at 0, so bumps are ignored while GameTime is below 0.5.
    /// </summary>
    private float latestAnimationTime;

    public BumpCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar,
        ITimeService timeService) : base(animation, contexts, characterCar)
    {
        this.timeService = timeService;
    }

    public override void CreateListeners()
    {
        characterCar.AddOnBumpListener(this);
    }

    public override void DestroyListeners()
    {
        characterCar.RemoveOnBumpListener(this);
    }

    public void OnOnBump(CarEntity entity)
    {
        var animation = "car_emotions_jump";
        var gameTime = timeService.GameTime();

        // For example, if the emotion last played at 3.2, a bump at 3.5 is dropped (0.3 < 0.5) and
        // one at 3.8 plays. Dropped bumps do not reset the timer.
        if (gameTime - latestAnimationTime < Cooldown)
            return;

        this.animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, animation, false);
        this.animation.State.AddAnimation(CharacterAnimationBehaviour.TrackCar, "car_idle", true, 0);
        latestAnimationTime = gameTime;
    }
}

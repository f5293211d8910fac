/*
 * Chooses the character's end-of-race animation from the place this car receives. A game entity is
 * created just to hold the any-place listener, and events for other cars are ignored. The chosen
 * animation loops on the shared track.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

public class FinishedCharacterAnimationClip : BaseCharacterAnimationClip, IGameAnyPlaceListener
{
    private GameEntity placeListener;
    private GameContext gameContext;

    private List<string> winAnimations;

    public FinishedCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar)
                                                                        : base(animation, contexts, characterCar) { }

    public override void CreateListeners()
    {
        gameContext = contexts.game;
        placeListener = gameContext.CreateEntity();
        placeListener.AddGameAnyPlaceListener(this);
        winAnimations = new List<string> 
        {
            "1st_place", 
            "1st_place_free_flow",
            "1st_place_fresh_dance",
        };
    }

    public override void DestroyListeners()
    {
        placeListener.Destroy();
    }

    public void OnAnyPlace(GameEntity entity, int value)
    {
        if (entity.hasHandler && entity.handler.value == characterCar)
        {
            var animationName = string.Empty;

            switch (value)
            {
                case 1:
                    // RandomObject picks from the three winner animations filled in
                    // CreateListeners.
                    animationName = winAnimations.RandomObject();
                    break;
                case 2:
                    // In boss mode, second place plays the fourth-place animation.
                    animationName = gameContext.activeGameMode.value == global::GameMode.Boss ? "4th_place" : "2d_place";
                    break;
                case 3:
                    animationName = "3d_place";
                    break;
                case 4:
                    animationName = "4th_place";
                    break;
                // Any place outside 1 to 4 falls back to the idle loop.
                default:
                    animationName = "car_idle";
                    break;
            }

            // The animation loops, unlike the one-shot emotions, and no idle is queued afterwards.
            animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, animationName, true);
        }
    }
}

/*
 * Reacts when this car's race position changes. A worse place plays a rage emotion and a better
 * one a taunt, each followed by an idle loop. No reaction plays while the game has a time-to-start
 * value or while any car has a name but no car component, but the new place is still recorded.
 * Finished cars ignore place updates, leaving previousPlace unchanged.
 */
using System;
using Entitas;
using Spine.Unity;

public class PlaceCharacterAnimationClip : BaseCharacterAnimationClip, ICarAnyPlaceListener
{
    private readonly Action[] lowerPlaceActions;
    private readonly Action[] higherPlaceActions;
    /// <summary>
    /// This is -1 when the car had no place at subscription, so the first real place counts as a
    /// change.
    /// </summary>
    private int previousPlace;

    private readonly GameContext gameContext;
    private readonly IGroup<CarEntity> loadingCars;

    public PlaceCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar)
                                                                : base(animation, contexts, characterCar)
    {
        // Each array holds a single action, so RandomObject has only one to pick.
        lowerPlaceActions = new Action[]
        {
            () =>
            {
                animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, "car_emotions_rage",
                    false);
                animation.State.AddAnimation(CharacterAnimationBehaviour.TrackCar, "car_idle_foolish", true, 0);
            },
        };

        higherPlaceActions = new Action[]
        {
            () =>
            {
                animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, "car_emotions_taunt", false);
                animation.State.AddAnimation(CharacterAnimationBehaviour.TrackCar, "car_idle", true, 0);
            },
        };

        gameContext = contexts.game;
        loadingCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Name).NoneOf(CarMatcher.Car));
    }

    public override void CreateListeners()
    {
        characterCar.AddCarAnyPlaceListener(this);

        // Seeding from the current place means subscribing does not itself count as a move.
        previousPlace = characterCar.hasPlace ? characterCar.place.value : -1;
    }

    public override void DestroyListeners()
    {
        characterCar.RemoveCarAnyPlaceListener(this);
    }

    public void OnAnyPlace(CarEntity entity, int value)
    {
        // Events for other cars, or an unchanged place, are dropped.
        if (entity != characterCar || previousPlace == value || characterCar.isFinished)
            return;

        if (!gameContext.hasTimeToStartGame && loadingCars.count == 0)
        {
            // A higher number is a worse place: going from 2 to 3 plays rage, and 3 to 2 plays a
            // taunt.
            if (value > previousPlace)
            {
                lowerPlaceActions.RandomObject().Invoke();
            }
            else
            {
                higherPlaceActions.RandomObject().Invoke();
            }
        }

        previousPlace = value;
    }
}

/*
 * Declares a float TimeScale component shared by six contexts, with Self events when it is set and
 * when it is removed. GameTimeScaler merges groups from the car, game, ability, motion and bot
 * contexts into one MultiContextGroup seen as ITimeScaleTarget. Execute writes the same scale to
 * every entity currently in any of those groups. The groups are live, so an entity that starts
 * matching after construction is picked up on the next Execute call. An entity that never matches
 * any group keeps whatever scale it already had.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Ability, Motion, Game, Pursuit, Bot]
[Event(EventTarget.Self)]
[Event(EventTarget.Self, EventType.Removed)]
public sealed class TimeScaleComponent : IComponent { public float value; }

internal class GameTimeScaler
{
    /// <summary>
    /// Built once in the constructor and only read afterwards.
    /// </summary>
    private readonly MultiContextGroup<ITimeScaleTarget> timeScaleTargets;
    private readonly List<ITimeScaleTarget>              timeScaleTargetsBuffer;

    public GameTimeScaler(Contexts contexts, Services services)
    {
        timeScaleTargets = new MultiContextGroup<ITimeScaleTarget>();
        timeScaleTargets.Add<CarEntity>(contexts.car.GetGroup(CarMatcher.Name));
        timeScaleTargets.Add<GameEntity>(contexts.game.GetGroup(GameMatcher.TimeToStartGame));
        // An ability entity is scaled if it has any one of these components. A new timed ability
        // kind must be added to this list, or its entities never receive a scale.
        timeScaleTargets.Add<AbilityEntity>(contexts.ability.GetGroup(AbilityMatcher.AnyOf(
                                                                              AbilityMatcher.Card,
                                                                              AbilityMatcher.RocketElement,
                                                                              AbilityMatcher.RocketSwarmElement,
                                                                              AbilityMatcher.SmartRocketElement,
                                                                              AbilityMatcher.AtomicRocketElement,
                                                                              AbilityMatcher.FrozenRocketElement,
                                                                              AbilityMatcher.GrenadeElement,
                                                                              AbilityMatcher.ShockShot, AbilityMatcher.Regeneration,
                                                                              AbilityMatcher.Flamethrower,
                                                                              AbilityMatcher.ElementBlink,
                                                                              AbilityMatcher.DroneElement,
                                                                              AbilityMatcher.DroneBullet,
                                                                              AbilityMatcher.HarpoonElement
                                                                          )));
        // Motion entities are included when they carry either a speed effector or the cars motion
        // world component.
        timeScaleTargets.Add<MotionEntity>(contexts.motion.GetGroup(MotionMatcher.AnyOf(MotionMatcher.SpeedEffector,
                                                                                        MotionMatcher.CarsMotionWorld)));
        timeScaleTargets.Add<BotEntity>(contexts.bot.GetGroup(BotMatcher.BotAction));

        timeScaleTargetsBuffer = new List<ITimeScaleTarget>();
    }

    public void Execute(float timeScale)
    {
        // GetEntities refills the reused buffer and returns it, so no new list is made per call.
        foreach (var target in timeScaleTargets.GetEntities(timeScaleTargetsBuffer))
        {
            // Replace adds the component when it is missing and overwrites it otherwise. It runs
            // on every call, even when the value is unchanged.
            target.ReplaceTimeScale(timeScale);
        }
    }
}

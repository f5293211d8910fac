/*
 * Deals each car a start type when it has both Car and CarEmitters but no start type yet. In
 * Pursuit mode only the player car gets one. Types come from a shared shuffled pool and are
 * removed as cars take them, so types spread across cars before any repeats. The pool is rebuilt
 * when it is empty or when every remaining entry is a special type the car cannot use. A special
 * type is handed out only when CanUseSpecialStartType allows it.
 */
using System;
using System.Collections.Generic;
using Entitas;

public class RandomCarStartTypeSystem : ReactiveSystem<CarEntity>
{
    private readonly GameContext gameContext;

    /// <summary>
    /// Pool of start types still to hand out, shared by all cars and refilled by GetAllStartTypes.
    /// </summary>
    private List<StartType> allStartTypes;

    public RandomCarStartTypeSystem(Contexts contexts) : base(contexts.car)
    {
        gameContext = contexts.game;
        allStartTypes = GetAllStartTypes();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
    {
        return context.CreateCollector(CarMatcher.AllOf(
            CarMatcher.CarEmitters,
            CarMatcher.Car));
    }

    protected override bool Filter(CarEntity entity)
    {
        return entity.hasCarStartType == false &&
            entity.hasCarEmitters &&
            entity.hasCar &&
            (entity.isPlayer == true || gameContext.activeGameMode.value != GameMode.Pursuit);
    }

    protected override void Execute(List<CarEntity> entities)
    {
        for (int i = 0; i < entities.Count; i++)
        {
            var typeCounter = 0;

            // Refilling before the search keeps index 0 valid after the previous car took the last
            // entry.
            if (allStartTypes.Count == 0)
            {
                allStartTypes = GetAllStartTypes();
            }

            while (true)
            {
                var startType = allStartTypes[typeCounter];

                // Example: with the pool [ExhaustPipeShot, A] and a car without a Turbine emitter,
                // index 0 is refused, A is taken at index 1, and the pool becomes
                // [ExhaustPipeShot].
                if (CheckIsSpecialStartType(startType) == false)
                {
                    SetCarStartType(entities[i], startType);
                    break;
                }
                else if (CanUseSpecialStartType(entities[i], startType))
                {
                    SetCarStartType(entities[i], startType);
                    break;
                }
                else
                {
                    typeCounter++;
                }

                // Every remaining entry was a special type this car cannot use, so the search
                // restarts from index 0 on a freshly built and shuffled full pool.
                if (allStartTypes.Count == typeCounter)
                {
                    typeCounter = 0;
                    allStartTypes = GetAllStartTypes();
                }
            }
        }
    }

    private void SetCarStartType(CarEntity entity, StartType startType)
    {
        entity.AddCarStartType(startType);
        allStartTypes.Remove(startType);
    }

    private bool CheckIsSpecialStartType(StartType startType)
    {
        for (int i = 0; i < NamesSpecialStartType.Length; i++)
        {
            if (NamesSpecialStartType[i] == startType)

                return true;
        }

        return false;
    }

    /// <summary>
    /// ExhaustPipeShot is allowed only for a car whose CarEmitters dictionary has a Turbine key;
    /// this check returns false for every other type.
    /// </summary>
    private bool CanUseSpecialStartType(CarEntity entity, StartType startType)
    {
        if (startType == StartType.ExhaustPipeShot && entity.carEmitters.value.ContainsKey(EmitterType.Turbine))
        {
            return true;
        }

        return false;
    }

    private List<StartType> GetAllStartTypes()
    {
        var startTypes = new List<StartType>((StartType[])Enum.GetValues(typeof(StartType)));
        // Removes the enum member whose value is zero and also WorkEngine, so neither is ever
        // handed out.
        startTypes.RemoveAll(item => item == 0);
        startTypes.RemoveAll(item => StartType.WorkEngine == item);
        startTypes.Shuffle();
        return startTypes;
    }

    private static readonly StartType[] NamesSpecialStartType = new StartType[]
    {
        StartType.ExhaustPipeShot
    };
}

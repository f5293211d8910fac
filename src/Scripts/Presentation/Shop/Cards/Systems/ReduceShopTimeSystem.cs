/*
 * Each frame, counts down TimeRemaining on every shop entity by UnscaledDeltaTime and removes the
 * component once it reaches zero or below.
 */
using System.Collections.Generic;
using Entitas;

    public sealed class ReduceShopTimeSystem : IExecuteSystem
    {
        readonly ITimeService timeService;
        readonly IGroup<ShopEntity> timedShopElements;
        readonly List<ShopEntity> timedShopElementsBuffer;

        public ReduceShopTimeSystem(Contexts contexts, Services services)
        {
            timeService = services.TimeService;
            timedShopElements = contexts.shop.GetGroup(ShopMatcher.TimeRemaining);
            timedShopElementsBuffer = new List<ShopEntity>();
        }

        public void Execute()
        {
            float deltaTime = timeService.UnscaledDeltaTime();
            // A reused buffer snapshot is iterated because removing TimeRemaining takes the entity
            // out of the group during the loop. Example: with 0.5 left and a delta of 0.7, the
            // value becomes -0.2 and the component is removed.
            foreach (ShopEntity entity in timedShopElements.GetEntities(timedShopElementsBuffer))
            {
                entity.ReplaceTimeRemaining(entity.timeRemaining.value - deltaTime);
                if (entity.timeRemaining.value <= 0)
                    entity.RemoveTimeRemaining();
            }
        }
    }

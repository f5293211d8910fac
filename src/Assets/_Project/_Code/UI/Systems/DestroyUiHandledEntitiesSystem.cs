/*
 * Destroys everything owned by a destroyed UI entity across five contexts: ui, meta, shop, car and
 * card entities whose uiHandler.handler is that UI entity get Destroyed set. Flagged shop entities
 * and cards then trigger the shop and card destroy systems, which carry the destruction further
 * into shells and cards.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyUiHandledEntitiesSystem : ReactiveSystem<UiEntity>
{
    /// <summary>
    /// There is one group per context that has UiHandler; each group only holds entities that
    /// currently carry the component.
    /// </summary>
    readonly IGroup<UiEntity> handledUiEntities;
    readonly IGroup<MetaEntity> handledMetaEntities;
    readonly IGroup<ShopEntity> handledShopEntities;
    readonly IGroup<CarEntity> handledCarEntities;
    readonly IGroup<CardEntity> handledCardEntities;

    public DestroyUiHandledEntitiesSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        handledUiEntities = contexts.ui.GetGroup(UiMatcher.UiHandler);
        handledMetaEntities = contexts.meta.GetGroup(MetaMatcher.UiHandler);
        handledShopEntities = contexts.shop.GetGroup(ShopMatcher.UiHandler);
        handledCarEntities = contexts.car.GetGroup(CarMatcher.UiHandler);
        handledCardEntities = contexts.card.GetGroup(CardMatcher.UiHandler);
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        // Without Added(), CreateCollector still collects on the Added group event, which is its
        // default.
        return context.CreateCollector(UiMatcher.Destroyed);
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.isDestroyed;
    }

    protected override void Execute(List<UiEntity> entities)
    {
        // Each destroyed UI entity is checked against all five groups; for example, 3 destroyed
        // panels and 40 handled entities give 120 comparisons.
        for (int i = 0, entitiesCount = entities.Count; i < entitiesCount; i++)
        {
            // Flagging ui entities here feeds this same collector, so nested UI ownership unwinds
            // one level per execution.
            foreach (var entity in handledUiEntities)
            {
                if (entity.uiHandler.handler == entities[i])
                {
                    entity.isDestroyed = true;
                }
            }

            foreach (var entity in handledMetaEntities)
            {
                if (entity.uiHandler.handler == entities[i])
                {
                    entity.isDestroyed = true;
                }
            }

            foreach (var entity in handledShopEntities)
            {
                if (entity.uiHandler.handler == entities[i])
                {
                    entity.isDestroyed = true;
                }
            }

            foreach (var entity in handledCarEntities)
            {
                if (entity.uiHandler.handler == entities[i])
                {
                    entity.isDestroyed = true;
                }
            }

            foreach (var entity in handledCardEntities)
            {
                if (entity.uiHandler.handler == entities[i])
                {
                    entity.isDestroyed = true;
                }
            }
        }
    }
}

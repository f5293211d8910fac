/*
 * When a UI entity gains Active, this system activates the entity its handler points at and logs a
 * collection-enter analytics event. It then switches off every other UI-handler entity and that
 * entity's target, so one tab stays active.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CollectionTabActiveSystem : ReactiveSystem<UiEntity> {
    private readonly AnalyticsService analyticsService;
    private readonly IGroup<UiEntity> tabEntities;

    public CollectionTabActiveSystem(Contexts contexts, Services services) : base(contexts.ui) {
        analyticsService = services.AnalyticsService;
        // This group covers every UI entity that has a handler, not only tabs, so all of them are
        // switched off below.
        tabEntities = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.UiHandler));
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.Active.Added());
    }

    protected override bool Filter(UiEntity entity) {
        return entity.isActive && entity.hasUiHandler;
    }

    protected override void Execute(List<UiEntity> entities) {
        for (int i = 0; i < entities.Count; ++i) {
            entities[i].uiHandler.handler.isActive = true;

            analyticsService
                .CreateFirebaseEvent("collect_enter", new Dictionary<string, object>{
                    {"switch_tab", entities[i].uiHandler.handler.collectionNode.type != CollectionNodeType.Card ? "cars" : "cards"}
                });

            foreach (var tabEntity in tabEntities) {
                if (entities[i] == tabEntity) {
                    continue;
                }
                // If several tabs are activated in one batch, later iterations switch off the
                // earlier ones, so the last one processed stays active.
                tabEntity.isActive = false;
                tabEntity.uiHandler.handler.isActive = false;
            }
        }
    }
}

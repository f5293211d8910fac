/*
 * Pushes Position changes from the card, ability, ui, location and camera contexts to their views
 * through the view service. Each added or replaced Position in those contexts is collected and
 * handed to SetPosition; Position changes in the other contexts that declare it are not watched
 * here.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MultiPositionSystem : MultiReactiveSystem<IPositionableEntity, Contexts> {
    readonly IViewService viewService;

    public MultiPositionSystem(Contexts contexts, Services services) : base(contexts) {
        viewService = services.ViewService;
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new ICollector[] {
            contexts.card.CreateCollector(CardMatcher.Position),
            contexts.ability.CreateCollector(AbilityMatcher.Position),
            contexts.ui.CreateCollector(UiMatcher.Position),
            contexts.location.CreateCollector(LocationMatcher.Position),
            contexts.camera.CreateCollector(CameraMatcher.Position)
        };
    }
    
    protected override bool Filter(IPositionableEntity entity) {
        // The cast needs every entity type from the five collected contexts to implement
        // IPositionEntity; entities that lost Position since collection are skipped.
        return ((IPositionEntity)entity).hasPosition;
    }

    protected override void Execute(List<IPositionableEntity> entities) {
        foreach (var e in entities) {
            viewService.SetPosition(e);
        }
    }
}

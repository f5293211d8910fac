/*
 * Forwards every added or replaced SiblingIndex on meta entities to the view service, which
 * applies it to the entity's view. Ui entities also declare SiblingIndex but are not collected
 * here.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SiblingIndexSystem : ReactiveSystem<MetaEntity> {
    readonly IViewService viewService;

    public SiblingIndexSystem(Contexts contexts, Services services) : base(contexts.meta) {
        viewService = services.ViewService;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.SiblingIndex);
    }
    
    protected override bool Filter(MetaEntity entity) {
        // Skips entities whose SiblingIndex was removed between collection and execution.
        return entity.hasSiblingIndex;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (var e in entities) {
            viewService.SetSiblingIndex(e);
        }
    }
}

/*
 * When a car gets the destroyed flag, removes the handler component from every non-destroyed
 * ability entity whose handler is that car. One snapshot of handled abilities is taken per Execute
 * and shared by all destroyed cars in the batch.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HandlerRemoveOnDestroySystem : ReactiveSystem<CarEntity> {

    readonly IGroup<AbilityEntity> handledAbilityEntities;
    readonly List<AbilityEntity> handledAbilitiesBuffer;

    public HandlerRemoveOnDestroySystem(Contexts contexts, Services services) : base(contexts.car) {
        // Handled by ability
        handledAbilityEntities = contexts.ability.GetGroup(
            AbilityMatcher
                .AllOf(AbilityMatcher.Handler)
                .NoneOf(AbilityMatcher.Destroyed));
        handledAbilitiesBuffer = new List<AbilityEntity>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        // Reacts only to the flag being added, not to later changes.
        return context.CreateCollector(CarMatcher.Destroyed.Added());
    }

    protected override bool Filter(CarEntity entity) {
        // Rechecked because the entity may have changed between collection and Execute.
        return entity.hasCar && entity.isDestroyed;
    }

    protected override void Execute(List<CarEntity> entities) {
        // Snapshot first: RemoveHandler drops the entity from the group, which must not happen
        // under a live enumeration.
        handledAbilityEntities.GetEntities(this.handledAbilitiesBuffer);
        foreach (var e in entities) {
            // Backwards so RemoveAt keeps lower indices valid. Removing matches stops later cars
            // in the batch from reading the now-missing handler. E.g. [A→car1, B→car2, C→car1] for
            // car1: C removed, B kept, A removed, leaving [B].
            for (var i = handledAbilitiesBuffer.Count - 1; i >= 0; i--) {
                if (handledAbilitiesBuffer[i].handler.value == e) {
                    handledAbilitiesBuffer[i].RemoveHandler();
                    handledAbilitiesBuffer.RemoveAt(i);
                }
            }
        }
    }
}

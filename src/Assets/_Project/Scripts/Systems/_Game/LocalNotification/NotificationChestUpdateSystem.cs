/*
 * Refreshes the chest notification whenever a ChestHangarState component is added to a meta
 * entity.
 */
using System.Collections.Generic;
using Entitas;
public sealed class NotificationChestUpdateSystem : ReactiveSystem<MetaEntity> {

    private readonly LocalNotificationService localNotificationService;

    public NotificationChestUpdateSystem(Contexts contexts, Services services) : base(contexts.meta) {
        localNotificationService = services.LocalNotificationService;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.ChestHangarState.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasChestHangarState;
    }

    protected override void Execute(List<MetaEntity> entities) {
        // One refresh per batch, however many entities were collected; the entities themselves are
        // not read.
        localNotificationService.UpdateNotification(LocalNotificationType.Chest);
    }
}

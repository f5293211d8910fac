/*
 * Mirrors the player's notification choice into LocalNotificationService whenever a Notification
 * component is added on a meta entity: selected enables, otherwise disables.
 */
using System.Collections.Generic;
using Entitas;


public sealed class CheckNotificationLocalStatusSystem : ReactiveSystem<MetaEntity> {

    private readonly LocalNotificationService notificationService;

    public CheckNotificationLocalStatusSystem(Contexts contexts, Services services) : base(contexts.meta) {
        notificationService = services.LocalNotificationService;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.Notification.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        return true;
    }

    protected override void Execute(List<MetaEntity> entities) {
        // Only the first collected entity decides, so others added in the same frame are ignored.
        MetaEntity data = entities[0];

        if(data.notification.isSelected) {
            notificationService.EnableNotifications();
        } else {
            notificationService.DisableNotifications();
        }
    }
}

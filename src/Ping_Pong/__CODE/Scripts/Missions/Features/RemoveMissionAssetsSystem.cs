/*
 * Unbinds missions from a DailyMissions popup when that popup UI entity is marked Destroyed. Every
 * mission entity whose UiHandler points at the destroyed popup loses its UiHandler and its Asset,
 * and its view is destroyed through the view service. Removing these components is what lets
 * MissionsHandlerSystem add them again the next time the popup opens.
 */
using System.Collections.Generic;
using Entitas;
 
public sealed class RemoveMissionAssetsSystem : ReactiveSystem<UiEntity> {

    readonly IViewService viewService;
    readonly IGroup<MissionEntity> handledEntities;

    public RemoveMissionAssetsSystem(Contexts contexts, Services services) : base(contexts.ui) {
        viewService = services.ViewService;
        handledEntities = contexts.mission.GetGroup(MissionMatcher.UiHandler);
    }
 
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.AllOf(UiMatcher.Popup, UiMatcher.Destroyed));
    }
 
    protected override bool Filter(UiEntity entity) {
        return entity.isDestroyed && entity.hasPopup && entity.popup.type == PopupType.DailyMissions;
    }
 
    protected override void Execute(List<UiEntity> entities) {
        for (int i = 0, iMax = entities.Count; i < iMax; i++) {
            foreach (MissionEntity mission in handledEntities.GetEntities()) {
                // The handler is compared by reference, so missions bound to another popup entity
                // are kept.
                if (mission.hasUiHandler && mission.uiHandler.handler == entities[i]) {
                    mission.RemoveUiHandler();
                    if (mission.hasAsset) {
                        mission.RemoveAsset();
                    }
                    viewService.DestroyView(mission);
                }
            }
        }
    }

}

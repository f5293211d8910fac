/// <summary>
/// Bundles forty-six event systems into one Feature so they can be added, initialized and executed
/// as a unit. Constructing it builds each system from the shared Contexts. Reactive ones such as
/// UiUiHandlerEventSystem create their collectors at that point, so changes made before this
/// constructor runs are not collected. Systems executes its children in the order they were added,
/// which fixes the order in which listeners are notified within a frame. Most added and removed
/// pairs sit side by side, but UiHandlerRemovedEventSystem runs well before UiUiHandlerEventSystem,
/// so moving a line changes who hears about a change first.
/// </summary>
public sealed class UiEventSystems : Feature {

    public UiEventSystems(Contexts contexts) {
        Add(new UiActiveEventSystem(contexts));
        Add(new UiActiveRemovedEventSystem(contexts));
        Add(new UiActiveInScrollEventSystem(contexts));
        Add(new UiActiveInScrollRemovedEventSystem(contexts));
        Add(new AnyAllRewardReceivedEventSystem(contexts));
        Add(new AnyAnnouncerEventSystem(contexts));
        Add(new AnnouncerShowTimeRemovedEventSystem(contexts));
        Add(new UiBlurEventSystem(contexts));
        Add(new UiBlurRemovedEventSystem(contexts));
        Add(new UiAnyCardEventSystem(contexts));
        Add(new UiAnyCardRemovedEventSystem(contexts));
        Add(new AnyCarHealingEventSystem(contexts));
        Add(new AnyCarIncomingDamageEventSystem(contexts));
        Add(new AnyCollectionNodeEventSystem(contexts));
        Add(new DelayTimeEventSystem(contexts));
        Add(new DelayTimeRemovedEventSystem(contexts));
        Add(new EmptyCardsScrollEventSystem(contexts));
        Add(new EmptyCardsScrollRemovedEventSystem(contexts));
        Add(new UiGameModeEventSystem(contexts));
        Add(new AnyGetRewardCardEventSystem(contexts));
        Add(new UiHandlerRemovedEventSystem(contexts));
        Add(new UiHitEventSystem(contexts));
        Add(new UiLevelEventSystem(contexts));
        Add(new UiLevelRemovedEventSystem(contexts));
        Add(new UiParentEventSystem(contexts));
        Add(new UiPointTargetEventSystem(contexts));
        Add(new UiPointTargetRemovedEventSystem(contexts));
        Add(new UiPositionEventSystem(contexts));
        Add(new UiQuantityEventSystem(contexts));
        Add(new AnyRewardsEventSystem(contexts));
        Add(new AnyRewardsQuantityEventSystem(contexts));
        Add(new UiAnySelectedEventSystem(contexts));
        Add(new UiAnySelectedRemovedEventSystem(contexts));
        Add(new UiAnyShellHandlerEventSystem(contexts));
        Add(new UiAnyShellHandlerRemovedEventSystem(contexts));
        Add(new AnyShopButtonEventSystem(contexts));
        Add(new AnyShopTypeEventSystem(contexts));
        Add(new UiSiblingIndexEventSystem(contexts));
        Add(new SwitchEventSystem(contexts));
        Add(new TextEventSystem(contexts));
        Add(new UiTimeRemainingEventSystem(contexts));
        Add(new UiTimeRemainingRemovedEventSystem(contexts));
        Add(new UiAnyUiHandlerEventSystem(contexts));
        Add(new UiUiHandlerEventSystem(contexts));
        Add(new AnyVfxCardTypeEventSystem(contexts));
        Add(new AnyVfxChestTypeEventSystem(contexts));
    }
}

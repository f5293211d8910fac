/// <summary>
/// Collects the card event systems into one feature so they can be added and run as a unit. The
/// constructor receives one Contexts instance and passes it to every system it creates. Many
/// systems come in pairs, one for a value being set and one for its removal. Others, such as
/// EnergyEventSystem and CardPositionEventSystem, stand alone.
/// </summary>
public sealed class CardEventSystems : Feature {

    public CardEventSystems(Contexts contexts) {
        // Systems run in the order they are added, so each Removed system follows its set
        // counterpart. Reordering changes which reaction happens first within one execution.
        Add(new CardActiveEventSystem(contexts));
        Add(new CardActiveRemovedEventSystem(contexts));
        Add(new CardActiveInScrollEventSystem(contexts));
        Add(new CardActiveInScrollRemovedEventSystem(contexts));
        Add(new CardAnyCardEventSystem(contexts));
        Add(new CardAnyCardRemovedEventSystem(contexts));
        Add(new CardCooldownEventSystem(contexts));
        Add(new CardCooldownRemovedEventSystem(contexts));
        Add(new AnyCardFeatureEventSystem(contexts));
        Add(new AnyCardFeatureRemovedEventSystem(contexts));
        Add(new ClassEnergyReducedEventSystem(contexts));
        Add(new ClassEnergyReducedRemovedEventSystem(contexts));
        // No removed counterpart follows, unlike ClassEnergyReduced just above.
        Add(new EnergyEventSystem(contexts));
        // A single system reacting to handler removal, with no set counterpart listed.
        Add(new CardHandlerRemovedEventSystem(contexts));
        Add(new CardLevelEventSystem(contexts));
        Add(new CardLevelRemovedEventSystem(contexts));
        Add(new LockEventSystem(contexts));
        Add(new LockRemovedEventSystem(contexts));
        // LockNumber has only a set system, though Lock above has both.
        Add(new LockNumberEventSystem(contexts));
        Add(new CardNewEventSystem(contexts));
        Add(new CardNewRemovedEventSystem(contexts));
        Add(new CardParentEventSystem(contexts));
        Add(new CardPointTargetEventSystem(contexts));
        Add(new CardPointTargetRemovedEventSystem(contexts));
        Add(new CardPositionEventSystem(contexts));
        Add(new CardQuantityEventSystem(contexts));
        Add(new RemoveCandidateEventSystem(contexts));
        Add(new RemoveCandidateRemovedEventSystem(contexts));
        // AnyRewardCardResult and RewardCardShowFast each have only a set system.
        Add(new AnyRewardCardResultEventSystem(contexts));
        Add(new RewardCardShowFastEventSystem(contexts));
        Add(new CardAnySelectedEventSystem(contexts));
        Add(new CardAnySelectedRemovedEventSystem(contexts));
        Add(new CardAnySelectedSnapEventSystem(contexts));
        Add(new CardAnyShellHandlerEventSystem(contexts));
        Add(new CardAnyShellHandlerRemovedEventSystem(contexts));
        Add(new CardAnyShopCardHandlerEventSystem(contexts));
        Add(new CardAnyShopCardHandlerRemovedEventSystem(contexts));
        Add(new ShowRewardCardInfoEventSystem(contexts));
        Add(new CardAnySlotHandlerEventSystem(contexts));
        Add(new CardAnySlotHandlerRemovedEventSystem(contexts));
        Add(new CardAnyUiHandlerEventSystem(contexts));
        Add(new CardUiHandlerEventSystem(contexts));
        Add(new AnyUnavailableEventSystem(contexts));
        Add(new AnyUnavailableRemovedEventSystem(contexts));
        Add(new AnyUseCandidateEventSystem(contexts));
        // Last system added, so it runs after every other card event system in this feature.
        Add(new AnyUseCandidateRemovedEventSystem(contexts));
    }
}

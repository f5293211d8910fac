/// <summary>
/// Bundles forty-six car-related event systems into one Entitas Feature, so a caller registers a
/// single object in its update loop instead of each system separately. The constructor builds every
/// system with the same Contexts instance and hands it to Add, and the Feature then runs all of
/// them together as one group. The set mixes value-change systems, their matching Removed systems
/// and Any-prefixed systems, each registered as its own separate instance.
/// </summary>
public sealed class CarEventSystems : Feature {

    /// <summary>
    /// An Entitas Feature runs its child systems in the sequence they were added, so reordering
    /// these Add calls changes which listener callbacks fire first within a frame; each system is
    /// created exactly once here and shares the one contexts argument.
    /// </summary>
    public CarEventSystems(Contexts contexts) {
        Add(new AbsorbingShieldRemovedEventSystem(contexts));
        Add(new AbsorbingTurboRemovedEventSystem(contexts));
        Add(new CarActiveEventSystem(contexts));
        Add(new CarActiveRemovedEventSystem(contexts));
        Add(new CarCardsEventSystem(contexts));
        Add(new CarCardsRemovedEventSystem(contexts));
        Add(new CarDamageEventSystem(contexts));
        Add(new CarEmittersEventSystem(contexts));
        Add(new CarEmittersRemovedEventSystem(contexts));
        Add(new CarAnyCarEnergyEventSystem(contexts));
        Add(new CarHealedEventSystem(contexts));
        Add(new CarHealthEventSystem(contexts));
        Add(new CarImpulseEventSystem(contexts));
        Add(new CarPhysicsEventSystem(contexts));
        Add(new CarSortingOrderEventSystem(contexts));
        Add(new CarStartTypeEventSystem(contexts));
        Add(new CarStartTypeRemovedEventSystem(contexts));
        Add(new CarTorqueEventSystem(contexts));
        Add(new AnyCarTypeEventSystem(contexts));
        Add(new CarAnyFinishedEventSystem(contexts));
        Add(new CarGhostEventSystem(contexts));
        Add(new CarGhostRemovedEventSystem(contexts));
        Add(new CarHandlerRemovedEventSystem(contexts));
        Add(new HealingShieldRemovedEventSystem(contexts));
        Add(new CarLevelEventSystem(contexts));
        Add(new CarLevelRemovedEventSystem(contexts));
        Add(new CarNameEventSystem(contexts));
        Add(new OnBumpEventSystem(contexts));
        Add(new CarParentEventSystem(contexts));
        Add(new CarAnyPlaceEventSystem(contexts));
        Add(new CarPlayerEventSystem(contexts));
        Add(new CarPositionEventSystem(contexts));
        Add(new ShieldEventSystem(contexts));
        Add(new AnyShieldRemovedEventSystem(contexts));
        Add(new CarAnySlotHandlerEventSystem(contexts));
        Add(new CarAnySlotHandlerRemovedEventSystem(contexts));
        Add(new SpeedBoostEventSystem(contexts));
        Add(new CarTimeRemainingEventSystem(contexts));
        Add(new CarTimeRemainingRemovedEventSystem(contexts));
        Add(new CarTimeScaleEventSystem(contexts));
        Add(new CarTimeScaleRemovedEventSystem(contexts));
        Add(new TurboSlamEventSystem(contexts));
        Add(new TurboSlamRemovedEventSystem(contexts));
        Add(new CarAnyUiHandlerEventSystem(contexts));
        Add(new CarUiHandlerEventSystem(contexts));
        Add(new CarAnyWaveNumberEventSystem(contexts));
    }
}

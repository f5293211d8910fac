/// <summary>
/// Groups eleven event systems into one Feature, each built from the shared Contexts. Systems
/// executes its children in the order they were added, so each event system here runs just before
/// its Removed counterpart.
/// </summary>
public sealed class UaEventSystems : Feature {

    public UaEventSystems(Contexts contexts) {
        Add(new UaAnyActualIntegerEventSystem(contexts));
        Add(new AnnouncersDisabledEventSystem(contexts));
        Add(new AnnouncersDisabledRemovedEventSystem(contexts));
        Add(new CarUiDisabledEventSystem(contexts));
        Add(new CarUiDisabledRemovedEventSystem(contexts));
        Add(new HangarLeftUiDisabledEventSystem(contexts));
        Add(new HangarLeftUiDisabledRemovedEventSystem(contexts));
        Add(new IngameUiDisabledEventSystem(contexts));
        Add(new IngameUiDisabledRemovedEventSystem(contexts));
        Add(new UaIntegerEventSystem(contexts));
        Add(new UaAnyIntegerEventSystem(contexts));
    }
}

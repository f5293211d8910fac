/// <summary>
/// Runs the bot handler-removed system, then the time-scale set and removed systems, as one
/// feature.
/// </summary>
public sealed class BotEventSystems : Feature {

    public BotEventSystems(Contexts contexts) {
        Add(new BotHandlerRemovedEventSystem(contexts));
        Add(new BotTimeScaleEventSystem(contexts));
        Add(new BotTimeScaleRemovedEventSystem(contexts));
    }
}

/// <summary>
/// Groups the generated event systems of twenty-two contexts into one Feature, which runs them in
/// the order they were added. Within a single execute pass, listeners for slot and shell events are
/// therefore notified before those for car, UI, meta and mission events. Reordering the Add calls
/// changes that notification order.
/// </summary>
public sealed class EventSystems : Feature
{
    public EventSystems(Contexts contexts)
    {
        Add(new SlotEventSystems(contexts));
        Add(new ShellEventSystems(contexts));

        Add(new BotEventSystems(contexts));
        Add(new CarEventSystems(contexts));
        Add(new CardEventSystems(contexts));

        Add(new EmitterEventSystems(contexts));
        Add(new AbilityEventSystems(contexts));

        Add(new CameraEventSystems(contexts));
        Add(new MotionEventSystems(contexts));
        Add(new LocationEventSystems(contexts));

        Add(new UiEventSystems(contexts));
        Add(new GameEventSystems(contexts));
        Add(new UaEventSystems(contexts));
        Add(new ShopEventSystems(contexts));
        Add(new SoundEventSystems(contexts));
        Add(new AnalyticsEventSystems(contexts));
        Add(new StatsEventSystems(contexts));

        Add(new PursuitEventSystems(contexts));
        Add(new LeagueEventSystems(contexts));
        Add(new ProposalEventSystems(contexts));
        Add(new MetaEventSystems(contexts));
        Add(new MissionEventSystems(contexts));
    }
}

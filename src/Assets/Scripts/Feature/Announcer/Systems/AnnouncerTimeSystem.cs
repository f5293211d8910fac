/*
 * Counts down two per-announcer timers each frame by the frame delta and drops each timer
 * component once it reaches zero or below, so other systems can react to its removal or absence.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnnouncerTimeSystem : IExecuteSystem
{
    private readonly UiContext uiContext;
    private readonly ITimeService timeService;

    private readonly IGroup<UiEntity> showAnnouncers;
    private readonly IGroup<UiEntity> delayAnnouncers;

    /// <summary>
    /// Reused list that receives a snapshot of each group, so removing a timer component, which
    /// drops the entity from its group, does not change the list being walked.
    /// </summary>
    private readonly List<UiEntity> announcersBuffer;

    public AnnouncerTimeSystem(Contexts contexts, Services services)
    {
        uiContext = contexts.ui;
        timeService = services.TimeService;

        showAnnouncers = contexts.ui.GetGroup(UiMatcher.AnnouncerShowTime);
        delayAnnouncers = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Announcer, UiMatcher.AnnouncerBounceDelayTime));
        announcersBuffer = new List<UiEntity>();
    }

    public void Execute()
    {
        float dt = timeService.DeltaTime();

        showAnnouncers.GetEntities(announcersBuffer);
        for (int i = 0; i < announcersBuffer.Count; i++)
        {
            // E.g. 0.5 left with dt 0.2 becomes 0.3, then 0.1, then -0.1, at which point the
            // component is removed.
            announcersBuffer[i].ReplaceAnnouncerShowTime(announcersBuffer[i].announcerShowTime.value - dt);

            if (announcersBuffer[i].announcerShowTime.value <= 0f)
            {
                announcersBuffer[i].RemoveAnnouncerShowTime();
            }
        }

        delayAnnouncers.GetEntities(announcersBuffer);
        for (int i = 0; i < announcersBuffer.Count; i++)
        {
            announcersBuffer[i].ReplaceAnnouncerBounceDelayTime(announcersBuffer[i].announcerBounceDelayTime.value - dt);

            if (announcersBuffer[i].announcerBounceDelayTime.value <= 0f)
            {
                announcersBuffer[i].RemoveAnnouncerBounceDelayTime();
            }
        }
    }
}

using System.Collections.Generic;
using Entitas;

// An announcer given a TimeRemaining (hidden, or pushed out by a newer one) is destroyed when it runs out.
public sealed class AnnouncerReduceTimeSystem : IExecuteSystem
{
	private readonly ITimeService timeService;
	private readonly IGroup<UiEntity> timedAnnouncers;
	private readonly List<UiEntity> announcersBuffer;

	public AnnouncerReduceTimeSystem(Contexts contexts, Services services)
	{
		timeService = services.TimeService;
		timedAnnouncers = contexts.ui.GetGroup(UiMatcher.AllOf(UiMatcher.Announcer, UiMatcher.TimeRemaining).NoneOf(UiMatcher.Destroyed));
		announcersBuffer = new List<UiEntity>();
	}

	public void Execute()
	{
		float dt = timeService.DeltaTime();

		foreach (var announcer in timedAnnouncers.GetEntities(announcersBuffer))
		{
			float time = announcer.timeRemaining.value - dt;
			if (time <= 0f)
			{
				announcer.isDestroyed = true;
			}
			else
			{
				announcer.ReplaceTimeRemaining(time);
			}
		}
	}
}

/*
 * Counts down the unique announcers block by the frame delta and lifts it when the time runs out.
 */
using Entitas;

// After an announcer shows, others that respect the block wait out its TimeRemaining (AnnouncerService.CreateAnnouncer).
public sealed class AnnouncersBlockSystem : IExecuteSystem, ITearDownSystem
{
	private readonly UiContext uiContext;
	private readonly ITimeService timeService;

	public AnnouncersBlockSystem(Contexts contexts, Services services)
	{
		uiContext = contexts.ui;
		timeService = services.TimeService;
	}

	public void Execute()
	{
		// A block without TimeRemaining is never counted down here and stays set.
		if (!uiContext.isAnnouncersBlock || !uiContext.announcersBlockEntity.hasTimeRemaining)
		{
			return;
		}

		UiEntity block = uiContext.announcersBlockEntity;
		float time = block.timeRemaining.value - timeService.DeltaTime();
		if (time <= 0f)
		{
			uiContext.isAnnouncersBlock = false;
		}
		else
		{
			block.ReplaceTimeRemaining(time);
		}
	}

	public void TearDown()
	{
		// Cleared on teardown, so a block does not outlive the systems.
		uiContext.isAnnouncersBlock = false;
	}
}

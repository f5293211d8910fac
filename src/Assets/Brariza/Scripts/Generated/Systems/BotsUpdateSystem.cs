using Entitas;

// The bots decide and play their cards (BotService) each frame.
public sealed class BotsUpdateSystem : IExecuteSystem {

	readonly BotService botService;
	readonly ITimeService timeService;

	public BotsUpdateSystem(Contexts contexts, Services services) {
		botService = services.BotService;
		timeService = services.TimeService;
	}

	public void Execute() {
		botService.UpdateBots(timeService.DeltaTime());
	}
}

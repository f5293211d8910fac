using System;
using System.Collections.Generic;
using Entitas;

// Checks the clock against the game's time server for the entities that ask for it (isTimeValidationRequested):
// each gets TimeValidationStatus Success or Failed. The code names no server: the answer is this machine's clock,
// the same clock as ITimeService.Timestamp(), moved by the setting TIME_SERVER_OFFSET (environment variable,
// seconds, default 0); a value that is not a number (e.g. none) means the server does not answer. No network is used.
public sealed class TimeValidationService : Service {
	const string ServerSetting = "TIME_SERVER_OFFSET";

	readonly InternetService internetService;
	readonly GameService gameService;
	readonly MultiContextGroup<ITimeValidationRequester> requesters;
	readonly List<ITimeValidationRequester> requestersBuffer = new List<ITimeValidationRequester>();
	readonly MultiContextGroup<ITimeRemainingEntity> realTimeTimers;
	readonly List<ITimeRemainingEntity> timersBuffer = new List<ITimeRemainingEntity>();

	long? serverOffset;

	public TimeValidationService(Contexts contexts, StatsService statsService, ChestsService chestsService, PrefsService prefsService,
		InternetService internetService, GameService gameService, MissionsService missionsService) : base(contexts) {
		this.internetService = internetService;
		this.gameService = gameService;

		requesters = new MultiContextGroup<ITimeValidationRequester>();
		requesters.Add(contexts.proposal.GetGroup(ProposalMatcher.AllOf(ProposalMatcher.Proposal, ProposalMatcher.TimeValidationRequested)));
		requesters.Add(contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.TimeValidationRequested)));
		requesters.Add(contexts.shop.GetGroup(ShopMatcher.TimeValidationRequested));
		requesters.Add(contexts.game.GetGroup(GameMatcher.TimeValidationRequested));
		requesters.Add(contexts.mission.GetGroup(MissionMatcher.TimeValidationRequested));

		realTimeTimers = new MultiContextGroup<ITimeRemainingEntity>();
		realTimeTimers.Add(contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.OpeningChest, MetaMatcher.TimeRemaining)));
		realTimeTimers.Add(contexts.shop.GetGroup(ShopMatcher.TimeRemaining));
		realTimeTimers.Add(contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.GameMode, GameMatcher.TimeRemaining)));
		realTimeTimers.Add(contexts.mission.GetGroup(MissionMatcher.TimeRemaining));
		realTimeTimers.Add(contexts.proposal.GetGroup(ProposalMatcher.TimeRemaining));
	}

	ITimeService TimeService {
		get { return Services.sharedInstance.TimeService; }
	}

	// The server's time: known after a validation, until InvalidateServerTimestamp; the local clock before that.
	public long ServerTimestamp() {
		return TimeService.Timestamp() + (serverOffset ?? 0L);
	}

	public void InvalidateServerTimestamp() {
		serverOffset = null;
	}

	public void StartTimeValidation() {
		long? server = internetService.IsInternetAvailable ? RequestServerTimestamp() : null;
		if (server.HasValue) {
			serverOffset = server.Value - TimeService.Timestamp();
		}

		foreach (ITimeValidationRequester requester in requesters.GetEntities(requestersBuffer)) {
			if (!requester.isTimeValidationRequested || requester.hasTimeValidationStatus) {
				continue;
			}
			if (server.HasValue) {
				ApplyServerTime(requester, server.Value);
			}
			requester.ReplaceTimeValidationStatus(server.HasValue ? TimeValidationStatus.Success : TimeValidationStatus.Failed);
		}
	}

	// Adds offset seconds to the timers that run in real time (opening chests, shop items, mode cooldowns, missions, proposals).
	public void OffsetTimeRemainingEntities(float offset) {
		foreach (ITimeRemainingEntity timer in realTimeTimers.GetEntities(timersBuffer)) {
			timer.ReplaceTimeRemaining(timer.timeRemaining.value + offset);
		}
	}

	long? RequestServerTimestamp() {
		string setting = Environment.GetEnvironmentVariable(ServerSetting);
		if (string.IsNullOrEmpty(setting)) {
			return TimeService.Timestamp();
		}
		if (long.TryParse(setting, out long offset)) {
			return TimeService.Timestamp() + offset;
		}
		return null;
	}

	// A mode cooldown is counted from its saved unlock time on the server's clock.
	void ApplyServerTime(ITimeValidationRequester requester, long server) {
		var mode = requester as GameEntity;
		if (mode == null || !mode.hasGameMode || !gameService.IsCooldownMode(mode.gameMode.value)) {
			return;
		}
		long remaining = gameService.GetCooldownModeUnlockTime(mode.gameMode.value) - server;
		if (remaining > 0) {
			mode.ReplaceTimeRemaining(remaining);
		} else if (mode.hasTimeRemaining) {
			mode.RemoveTimeRemaining();
		}
	}
}

/*
 * Collects ui entities that gain Destroyed and keeps only a Go announcer in Boss mode while the
 * prefs flag is unset. It then sets the flag and creates the tutorial entity from the boss
 * tutorial's first step info. Finally it sets TimeScale 0 on the car motion world, on the session
 * when one exists, and on each named car. BossTutorialRemoveSystem lifts these scales once the
 * Tutorial component is removed.
 */
using System.Collections.Generic;
using Entitas;

// The first boss race pauses after the "Go" announcer for the boss tutorial (shown once).
public sealed class BossTutorialCreateSystem : ReactiveSystem<UiEntity> {
	/// <summary>
	/// Once set true it is never cleared here, so the pause happens at most once per saved prefs.
	/// </summary>
	const string K_BOSS_TUTORIAL_SHOWN = "K_BOSS_TUTORIAL_SHOWN";

	readonly GameContext gameContext;
	readonly MotionContext motionContext;
	readonly IGroup<CarEntity> namedCars;

	readonly PrefsService prefsService;

	public BossTutorialCreateSystem(Contexts contexts, Services services) : base(contexts.ui) {
		gameContext = contexts.game;
		motionContext = contexts.motion;
		namedCars = contexts.car.GetGroup(
			CarMatcher.Name);

		prefsService = services.PrefsService;
	}

	protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
		return context.CreateCollector(UiMatcher.Destroyed);
	}

	protected override bool Filter(UiEntity entity) {
		return gameContext.activeGameMode.value == GameMode.Boss && entity.hasAnnouncer &&
			   entity.announcer.type == AnnouncerType.Go &&
			   entity.isDestroyed && !prefsService.GetBool(K_BOSS_TUTORIAL_SHOWN, false);
	}

	protected override void Execute(List<UiEntity> entities) {
		// Execute runs once per collected batch, so several matching announcers in one batch still
		// create a single tutorial.
		prefsService.SetBool(K_BOSS_TUTORIAL_SHOWN, true);

		var tutorialInfo = Data.Tutorial.GetFirstStepInfo(TutorialType.Boss);

		// SetTutorial throws if a tutorial entity already exists.
		gameContext.SetTutorial(tutorialInfo.type);
		gameContext.tutorialEntity.AddTutorialInfo(tutorialInfo);
		gameContext.tutorialEntity.isFinished = true;

		motionContext.carsMotionWorldEntity.ReplaceTimeScale(0f);
		if (gameContext.isSession) gameContext.sessionEntity.ReplaceTimeScale(0f);

		// Only cars that have the Name component are paused.
		foreach (var c in namedCars) c.ReplaceTimeScale(0f);
	}
}

/*
 * Starts the pursuit tutorial the first time a Wanted announcer UI entity is destroyed during
 * pursuit mode. It records the tutorial as shown in preferences, sets the unique tutorial with the
 * first step info, and freezes play by setting time scale zero on the car motion world, the wave
 * entity and every named car. PursuitTutorialRemoveSystem lifts the freeze when the tutorial is
 * removed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PursuitTutorialCreateSystem : ReactiveSystem<UiEntity> {
    const string K_PURSUIT_TUTORIAL_SHOWN = "K_PURSUIT_TUTORIAL_SHOWN";
    
    readonly GameContext gameContext;
    readonly MotionContext motionContext;
    readonly PursuitContext pursuitContext;
    readonly IGroup<CarEntity> namedCars;
    
    readonly PrefsService prefsService;

    public PursuitTutorialCreateSystem(Contexts contexts, Services services) : base(contexts.ui) {
        gameContext = contexts.game;
        motionContext = contexts.motion;
        pursuitContext = contexts.pursuit;
        namedCars = contexts.car.GetGroup(
            CarMatcher.Name);
        
        prefsService = services.PrefsService;
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.Destroyed);
    }
    
    protected override bool Filter(UiEntity entity) {
        return gameContext.activeGameMode.value == GameMode.Pursuit && entity.hasAnnouncer &&
               entity.announcer.type == AnnouncerType.Wanted &&
               entity.isDestroyed && !prefsService.GetBool(K_PURSUIT_TUTORIAL_SHOWN, false);
    }

    protected override void Execute(List<UiEntity> entities) {
        // Execute runs once per batch even when several announcers were destroyed together; the
        // saved flag then blocks later triggers, including in later sessions.
        prefsService.SetBool(K_PURSUIT_TUTORIAL_SHOWN, true);
        
        var tutorialInfo = Data.Tutorial.GetFirstStepInfo(TutorialType.Pursuit);
        
        gameContext.SetTutorial(tutorialInfo.type);
        gameContext.tutorialEntity.AddTutorialInfo(tutorialInfo);
        gameContext.tutorialEntity.isFinished = true;
        
        motionContext.carsMotionWorldEntity.ReplaceTimeScale(0f);
        pursuitContext.waveEntity.ReplaceTimeScale(0f);
        
        // Replacing TimeScale does not change membership of the Name group, so the live group can
        // be iterated directly.
        foreach (var c in namedCars) c.ReplaceTimeScale(0f);
    }
}

/*
 * When an announcer tutorial step's entity is destroyed while the hangar cars state is active and
 * at least one redundant shell exists, switches that tutorial to the first ShellDustButton step.
 * It records the shared shown preference, which stops this system and the two other mode select
 * locked tutorial systems from starting again.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShellDustButtonTutorialSystem : ReactiveSystem<GameEntity>
{
    private readonly GameContext gameContext;
    private readonly PrefsService prefsService;
    
    private readonly IGroup<ShellEntity> redundantCars;

    public ShellDustButtonTutorialSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        gameContext = contexts.game;
        prefsService = services.PrefsService;
        
        redundantCars = contexts.shell.GetGroup(ShellMatcher.Redundant);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tutorial, GameMatcher.Destroyed));
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isDestroyed &&
               entity.tutorial.type == TutorialStepType.Announcer &&
               redundantCars.GetEntities().Length > 0 &&
               gameContext.gameState.state == GameState.HangarCars &&
               !prefsService.GetBool("mode_select_locked_tutorial_shown", false);
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // Set before switching so later triggers fail the filter.
        prefsService.SetBool("mode_select_locked_tutorial_shown", true);
        TutorialData.TutorialStepInfo info = Data.Tutorial.GetFirstStepInfo(TutorialType.ShellDustButton);
        gameContext.ReplaceTutorial(info.type);
        gameContext.tutorialEntity.ReplaceTutorialInfo(info);
        gameContext.tutorialEntity.isFinished = true;
        // Clears the destroyed flag so the unique tutorial entity lives on holding the new step.
        gameContext.tutorialEntity.isDestroyed = false;
    }
}

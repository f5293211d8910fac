/*
 * Starts the ShellDusting tutorial from its first step when a mode select locked popup is
 * destroyed while the shared shown preference is still false.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShellDustingTutorialSystem : ReactiveSystem<UiEntity>
{
    private readonly GameContext gameContext;
    
    private readonly PrefsService prefsService;

    public ShellDustingTutorialSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        gameContext = contexts.game;
        prefsService = services.PrefsService;
    }
    
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        // Triggers on entities holding both Destroyed and Popup; the filter narrows to the mode
        // select locked popup type.
        return context.CreateCollector(UiMatcher.AllOf(UiMatcher.Destroyed, UiMatcher.Popup));
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasPopup &&
               entity.popup.type == PopupType.ModeSelectLocked && 
               entity.isDestroyed &&
               !prefsService.GetBool("mode_select_locked_tutorial_shown", false);
    }

    protected override void Execute(List<UiEntity> entities)
    {
        TutorialData.TutorialStepInfo info = Data.Tutorial.GetFirstStepInfo(TutorialType.ShellDusting);
        // Uses SetTutorial, so no tutorial entity may exist at this point.
        gameContext.SetTutorial(info.type);
        gameContext.tutorialEntity.AddTutorialInfo(info);
        gameContext.tutorialEntity.isFinished = true;
    }
}

/*
 * Starts the RedundantShells tutorial from its first step when the mode select locked popup opens,
 * as long as the shared shown preference is still false.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ModeSelectLockedTutorialSystem : ReactiveSystem<UiEntity>
{
    /// <summary>
    /// Preference key also read by ShellDustingTutorialSystem and set by
    /// ShellDustButtonTutorialSystem.
    /// </summary>
    private const string ModeSelectLockedTutorialShown = "mode_select_locked_tutorial_shown";
    
    private readonly GameContext gameContext;
    private readonly PrefsService prefsService;
    
    public ModeSelectLockedTutorialSystem(Contexts contexts, Services services) : base(contexts.ui)
    {
        gameContext = contexts.game;
        prefsService = services.PrefsService;
    }
    
    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
    {
        return context.CreateCollector(UiMatcher.Popup);
    }

    protected override bool Filter(UiEntity entity)
    {
        return entity.hasPopup &&
               entity.popup.type == PopupType.ModeSelectLocked &&
               !prefsService.GetBool(ModeSelectLockedTutorialShown, false);
    }

    protected override void Execute(List<UiEntity> entities)
    {
        TutorialData.TutorialStepInfo info = Data.Tutorial.GetFirstStepInfo(TutorialType.RedundantShells);
        // SetTutorial creates the unique tutorial entity, so none may exist yet; the step info is
        // then attached and the entity flagged finished.
        gameContext.SetTutorial(info.type);
        gameContext.tutorialEntity.AddTutorialInfo(info);
        gameContext.tutorialEntity.isFinished = true;
    }
}

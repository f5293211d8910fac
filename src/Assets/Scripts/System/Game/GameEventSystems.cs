/*
 * Bundles the game context's event systems into one Entitas feature. Each time the feature
 * executes, the systems run in the order they are added here. Listeners served by an earlier entry
 * are therefore notified before those served by a later one in the same pass.
 */
using Entitas;

public sealed class GameEventSystems : Feature
{
    public GameEventSystems(Contexts contexts)
    {
        Add(new GameAdsResultEventSystem(contexts));
        Add(new GameBlurEventSystem(contexts));
        Add(new GameBlurRemovedEventSystem(contexts));
        Add(new GameAnyFinishedEventSystem(contexts));
        Add(new GameGameModeEventSystem(contexts));
        Add(new GameModeLockedEventSystem(contexts));
        Add(new GameModeLockedRemovedEventSystem(contexts));
        Add(new AnyGameNotificationEventSystem(contexts));
        Add(new AnyGameStateEventSystem(contexts));
        Add(new GameHandlerRemovedEventSystem(contexts));
        Add(new GameNameEventSystem(contexts));
        Add(new GameParentEventSystem(contexts));
        Add(new GameAnyPlaceEventSystem(contexts));
        Add(new GamePlayerEventSystem(contexts));
        Add(new AnySessionEventSystem(contexts));
        Add(new AnySessionTimeEventSystem(contexts));
        Add(new GameTimeRemainingEventSystem(contexts));
        Add(new GameTimeRemainingRemovedEventSystem(contexts));
        Add(new GameTimeScaleEventSystem(contexts));
        Add(new GameTimeScaleRemovedEventSystem(contexts));
        Add(new AnyTimeToStartGameEventSystem(contexts));
        Add(new AnyTimeToStartGameRemovedEventSystem(contexts));
        // Only the removal of TimeValidationRequested is reported here, because no system for its
        // addition is registered in this feature.
        Add(new GameTimeValidationRequestedRemovedEventSystem(contexts));
        Add(new GameTimeValidationStatusEventSystem(contexts));
        Add(new AnyTutorialEventSystem(contexts));
        Add(new AnyTutorialRemovedEventSystem(contexts));
        Add(new TutorialAnnouncerEventSystem(contexts));
        Add(new GameAnyUiHandlerEventSystem(contexts));
        Add(new GameUiHandlerEventSystem(contexts));
    }
}

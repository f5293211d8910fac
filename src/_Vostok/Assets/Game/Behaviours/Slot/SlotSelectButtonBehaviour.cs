/*
 * Handles selecting a slot: SelectSlot flags the slot entity as selected and, in one tutorial
 * step, sends an analytics event. CreateListeners caches the contexts and the analytics service it
 * needs, and during the NewShell tutorial it selects the first slot automatically.
 */
using System.Diagnostics.CodeAnalysis;
using Entitas;
using UnityEngine;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class SlotSelectButtonBehaviour : MonoBehaviour, IEventListener
{

    private SlotEntity slotEntity;

    private GameContext gameContext;
    private StatsContext statsContext;
    private AnalyticsService analyticsService;

    /// <summary>
    /// The opened-chest count at which selecting slot index 1 during the tutorial is reported.
    /// </summary>
    private int OpenedChestsForEvent = 2;

    public void CreateListeners(IEntity entity)
    {
        slotEntity = (SlotEntity)entity;

        gameContext = Contexts.sharedInstance.game;
        statsContext = Contexts.sharedInstance.stats;
        analyticsService = Services.sharedInstance.AnalyticsService;

        if (Contexts.sharedInstance.game.hasTutorial
            && Data.Tutorial.CurrentTutorialType == TutorialType.NewShell
            && slotEntity.slot.index == 0)
        {
            SelectSlot();
        }
    }

    public void DestroyListeners()
    {
    }

    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public void SelectSlot()
    {
        slotEntity.isSelected = true;
        
        // The event fires only while a tutorial is active, for the second slot, and when exactly
        // two chests have been opened.
        if (gameContext.hasTutorial 
            && slotEntity.slot.index == 1
            && OpenedChestsForEvent == statsContext.openedChestsEntity.integer.value)
        {
            analyticsService.CreateFirebaseEvent("tutorial_3_select_car", null);
        }
    }
}

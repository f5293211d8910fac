/*
 * Puts the shell shown in a popup into the selected hangar slot. UseShell clears everything tied
 * to that slot: its cars, its slot cards, the old shell, and cards attached to the old shell or to
 * the new one. It then stores the replacement, reselects the slot, closes the popup and switches
 * to the hangar cards state. CreateListeners builds the groups and must run before UseShell.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class ShellPopupUseButtonBehaviour : MonoBehaviour, IEventListener
{
    private UiEntity uiEntity;
    private ShellEntity shellEntity;

    private IGroup<ShellEntity> slotShells;
    private IGroup<CarEntity> slotCars;
    private IGroup<CardEntity> slotCards;
    private IGroup<CardEntity> shellCards;

    private AnalyticsService analyticsService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        shellEntity = uiEntity.shellHandler.handler;

        slotShells = Contexts.sharedInstance.shell.GetGroup(
            ShellMatcher.AllOf(ShellMatcher.Shell, ShellMatcher.SlotHandler));
        slotCars = Contexts.sharedInstance.car.GetGroup(
            CarMatcher.AllOf(CarMatcher.Car, CarMatcher.SlotHandler));
        slotCards = Contexts.sharedInstance.card.GetGroup(
            CardMatcher.SlotHandler);
        shellCards = Contexts.sharedInstance.card.GetGroup(
            CardMatcher.AllOf(CardMatcher.Card, CardMatcher.ShellHandler));

        analyticsService = Services.sharedInstance.AnalyticsService;
    }

    public void DestroyListeners()
    {
    }

    public void UseShell()
    {
        // A slot must be selected; its selection flag is cleared here and set again after the slot
        // is replaced.
        var slot = Contexts.sharedInstance.slot.selectedEntity;

        slot.isSelected = false;

        // The loops walk the arrays from GetEntities rather than the live groups, and they mark
        // only entities whose slot handler is this slot.
        foreach (var carEntity in slotCars.GetEntities())
        {
            if (carEntity.slotHandler.handler == slot)
            {
                carEntity.isDestroyed = true;
            }
        }

        foreach (var cardEntity in slotCards.GetEntities())
        {
            if (cardEntity.slotHandler.handler == slot)
            {
                cardEntity.isDestroyed = true;
            }
        }

        foreach (var slotShell in slotShells.GetEntities())
        {
            if (slotShell.slotHandler.handler == slot)
            {
                foreach (var cardEntity in shellCards.GetEntities())
                {
                    // Cards on the outgoing shell and cards already attached to the incoming shell
                    // are both removed.
                    if (cardEntity.shellHandler.handler == slotShell || cardEntity.shellHandler.handler == shellEntity)
                    {
                        cardEntity.isDestroyed = true;
                    }
                }

                slotShell.isDestroyed = true;
            }
        }

        var newSlot = new Slot
        {
            shell = shellEntity.shell.value,
            abilities = new List<CardType>(),
        };

        analyticsService.CreateFirebaseEvent("car_replacement", new Dictionary<string, object>
        {
            {"before_car", slot.slot.slot.shell.carType.ToString()},
            {"after_car", shellEntity.shell.value.carType.ToString()}
        });
        
        // Index and type stay the same; only the slot contents come from storage's ReplaceSlot for
        // this shell.
        slot.ReplaceSlot(slot.slot.index, slot.slot.type, Data.Shells.Storage.ReplaceSlot(slot.slot.index, shellEntity));

        slot.isSelected = true;

        uiEntity.isDestroyed = true;

        Contexts.sharedInstance.game.gameStateEntity.ReplaceGameState(GameState.HangarCards);
        Services.sharedInstance.VibrationService.CreateVibrationEntity(VibrationType.ImpactLight);
    }
}

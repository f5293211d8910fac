/*
 * Builds the hangar chest slots at startup from the chests service's saved list. Each slot goes
 * under the screen's Chests transform with a pooled view. A slot with a saved chest also gets the
 * chest's identity, boost-popup flag, state and, for a timed chest, its remaining seconds.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;

// One meta entity per chest slot, ordered by the slot's sibling index under the hangar screen's Chests: the saved
// chest or an empty slot.
public sealed class InitHangarChestsSystem : IInitializeSystem {
    private readonly MetaContext metaContext;
    private readonly UiContext uiContext;
    private readonly ChestsService chestsService;
    private readonly TimeValidationService timeValidationService;

    public InitHangarChestsSystem(Contexts contexts, Services services) {
        metaContext = contexts.meta;
        uiContext = contexts.ui;
        chestsService = services.ChestsService;
        timeValidationService = services.TimeValidationService;
    }

    public void Initialize() {
        List<ChestSerialized> chests = chestsService.SavedChests;
        // Needs the ui context's screen entity and its view to exist already; Transform.Find
        // returns null when no child is named Chests.
        Transform slotsRoot = uiContext.screenEntity.view.value.Transform.Find("Chests");
        for (int i = 0; i < Data.Chests.slotsCount; i++) {
            MetaEntity entity = metaContext.CreateEntity();
            entity.AddSiblingIndex(i);
            entity.AddParent(slotsRoot, false);
            entity.isPoolView = true;

            // Chests are matched to slots by slotIdx. A saved chest with a slotIdx at or beyond
            // slotsCount never gets an entity, and when two chests share a slot the first one in
            // the list wins.
            ChestSerialized chest = chests.Find(c => c.slotIdx == i);
            if (chest == null) {
                entity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.EmptyChest]);
                continue;
            }

            entity.AddOpeningChest(new Guid(chest.idString), chest.chestType, chest.slotIdx, chest.idChestGiver);
            entity.isChestBoostPopupForced = chest.isChestBoostPopupForced;
            if (chest.state == ChestSerialized.State.TimeRemaining) {
                // The saved seconds are compared with the server timestamp, so a chest saved with
                // 1000 that is read at 940 has 60 left. An end already in the past gives a
                // negative value, which the countdown opens on its next pass.
                entity.AddTimeRemaining(chest.seconds - timeValidationService.ServerTimestamp());
            }
            entity.AddChestHangarState(chest.state);
            entity.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.Chest]);
        }
    }
}

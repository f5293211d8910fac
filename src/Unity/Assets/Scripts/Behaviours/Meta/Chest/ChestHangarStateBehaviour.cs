/*
 * Binds one chest slot view to a meta chest entity. The slot's state root and timer label follow
 * that entity's hangar state and remaining time.
 */
using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;

// A hangar chest slot shows the root of its chest's state (tap to unlock, locked, unlocking, open) and the time left
// while it unlocks.
public sealed class ChestHangarStateBehaviour : SerializedMonoBehaviour, IEventListener, IChestHangarStateListener, IMetaTimeRemainingListener
{
    private const string TimeFormat = "{0:D2}:{1:D2}:{2:D2}";

    [SerializeField]
    private Dictionary<ChestSerialized.State, GameObject> stateRoots = null;
    [SerializeField]
    private TextMeshProUGUI timerLabel = null;

    private MetaEntity chestEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        chestEntity = (MetaEntity)entity;
        chestEntity.AddChestHangarStateListener(this);
        chestEntity.AddMetaTimeRemainingListener(this);
        // The listeners fire only on later changes, so any values already present are applied at
        // once to make the slot correct from the start.
        if (chestEntity.hasChestHangarState)
        {
            OnChestHangarState(chestEntity, chestEntity.chestHangarState.state);
        }
        if (chestEntity.hasTimeRemaining)
        {
            OnTimeRemaining(chestEntity, chestEntity.timeRemaining.value);
        }
    }

    public void DestroyListeners()
    {
        // Both listeners must be removed from the same entity that was stored in CreateListeners.
        chestEntity.RemoveChestHangarStateListener(this);
        chestEntity.RemoveMetaTimeRemainingListener(this);
    }

    public void OnChestHangarState(MetaEntity entity, ChestSerialized.State state)
    {
        // Each root is active only when its key equals the new state. If no key matches, every
        // root is hidden.
        foreach (var stateRoot in stateRoots)
        {
            stateRoot.Value.SetActive(stateRoot.Key == state);
        }
    }

    public void OnTimeRemaining(MetaEntity entity, float value)
    {
        // Negative remaining time is clamped to zero, so an overdue timer reads 00:00:00.
        var span = TimeSpan.FromSeconds(Mathf.Max(0f, value));

        // Hours are not capped at 24. For example, 93784 seconds gives TotalHours 26 with 3
        // minutes and 4 seconds left over, so the label reads 26:03:04.
        timerLabel.text = string.Format(TimeFormat, (int)span.TotalHours, span.Minutes, span.Seconds);
    }
}

/*
 * Switches a mode tile between its active root and a countdown root, driven by the mode entity's
 * TimeRemaining component. The countdown text is refreshed on each change, and the active root
 * returns when the component is removed.
 */
using System;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public sealed class ModeTimerBehaviour : SerializedMonoBehaviour, IEventListener, IGameTimeRemainingListener, IGameTimeRemainingRemovedListener
{
    private const string TimeFormat = "{0:D2}:{1:D2}:{2:D2}";

    [SerializeField]
    private GameObject activeRoot = null;
    [SerializeField]
    private GameObject timerRoot = null;
    [SerializeField]
    private TextMeshProUGUI timerLabel = null;

    private GameEntity modeEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modeEntity = (GameEntity)entity;
        modeEntity.AddGameTimeRemainingListener(this);
        modeEntity.AddGameTimeRemainingRemovedListener(this);
        if (modeEntity.hasTimeRemaining)
        {
            OnTimeRemaining(modeEntity, modeEntity.timeRemaining.value);
        }
        else
        {
            activeRoot.SetActive(true);
            timerRoot.SetActive(false);
        }
    }

    public void DestroyListeners()
    {
        modeEntity.RemoveGameTimeRemainingListener(this);
        modeEntity.RemoveGameTimeRemainingRemovedListener(this);
    }

    public void OnTimeRemaining(GameEntity entity, float value)
    {
        activeRoot.SetActive(false);
        timerRoot.SetActive(true);

        var span = TimeSpan.FromSeconds(value);
        
        // Each field is padded to two digits, so 3725 s reads "01:02:05"; hour counts of 100 or
        // more simply print more digits.
        timerLabel.text = string.Format(TimeFormat, (int)span.TotalHours, span.Minutes, span.Seconds);
    }

    public void OnTimeRemainingRemoved(GameEntity entity)
    {
        activeRoot.SetActive(true);
        timerRoot.SetActive(false);
    }
}

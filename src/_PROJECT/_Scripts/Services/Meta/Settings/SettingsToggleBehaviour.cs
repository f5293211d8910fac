/*
 * The on/off state is cached and refreshed by whichever of the four Any events matches
 * settingsType, and onRoot or offRoot is shown from it. CreateListeners finds the meta entity of
 * that type, subscribes to its one event, pushes the current value through the handler so the
 * roots start correct, and hooks the button. DestroyListeners undoes both steps. A tap replaces
 * the component with the negated cached value, and the event that follows updates the display.
 */
using System;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

// A toggle of the settings popup: bound to the settings entity of its type, it shows the setting on or off and flips it on a tap.
public sealed class SettingsToggleBehaviour : MonoBehaviour, IEventListener,
    IAnySoundsListener, IAnyMusicListener, IAnyVibrationListener, IAnyNotificationListener
{
    [SerializeField]
    private SettingsType settingsType;
    [SerializeField]
    private Button toggleButton;
    [SerializeField]
    private GameObject onRoot;
    [SerializeField]
    private GameObject offRoot;

    private MetaEntity settingsEntity;
    private bool isSelected;

    public void CreateListeners(IEntity entity)
    {
        // If several entities share this settings type, the first match is used.
        settingsEntity = Array.Find(Contexts.sharedInstance.meta.GetEntities(MetaMatcher.SettingsType),
            e => e.settingsType.type == settingsType);

        // Each case registers the listener for its own setting only, and a type outside these four
        // registers nothing.
        switch (settingsType)
        {
            case SettingsType.Sounds:
                settingsEntity.AddAnySoundsListener(this);
                // The handler is called directly so the roots are set before any change event
                // fires.
                OnAnySounds(settingsEntity, settingsEntity.sounds.isSelected);
                break;
            case SettingsType.Music:
                settingsEntity.AddAnyMusicListener(this);
                OnAnyMusic(settingsEntity, settingsEntity.music.isSelected);
                break;
            case SettingsType.Vibration:
                settingsEntity.AddAnyVibrationListener(this);
                OnAnyVibration(settingsEntity, settingsEntity.vibration.isSelected);
                break;
            case SettingsType.Notification:
                settingsEntity.AddAnyNotificationListener(this);
                OnAnyNotification(settingsEntity, settingsEntity.notification.isSelected);
                break;
        }

        // This pairs with RemoveListener in DestroyListeners; without it, each CreateListeners
        // call would add another click handler.
        toggleButton.onClick.AddListener(ToggleButton_OnClick);
    }

    public void DestroyListeners()
    {
        switch (settingsType)
        {
            case SettingsType.Sounds:
                settingsEntity.RemoveAnySoundsListener(this);
                break;
            case SettingsType.Music:
                settingsEntity.RemoveAnyMusicListener(this);
                break;
            case SettingsType.Vibration:
                settingsEntity.RemoveAnyVibrationListener(this);
                break;
            case SettingsType.Notification:
                settingsEntity.RemoveAnyNotificationListener(this);
                break;
        }

        toggleButton.onClick.RemoveListener(ToggleButton_OnClick);
    }

    public void OnAnySounds(MetaEntity entity, bool isSelected)
    {
        SetSelected(isSelected);
    }

    public void OnAnyMusic(MetaEntity entity, bool isSelected)
    {
        SetSelected(isSelected);
    }

    public void OnAnyVibration(MetaEntity entity, bool isSelected)
    {
        SetSelected(isSelected);
    }

    public void OnAnyNotification(MetaEntity entity, bool isSelected)
    {
        SetSelected(isSelected);
    }

    private void SetSelected(bool value)
    {
        // This cache is what a tap negates; the entity is not read again.
        isSelected = value;
        onRoot.SetActive(value);
        offRoot.SetActive(!value);
    }

    private void ToggleButton_OnClick()
    {
        switch (settingsType)
        {
            case SettingsType.Sounds:
                // For example, with sounds shown as on, a tap writes false, and onRoot hides when
                // the event arrives.
                settingsEntity.ReplaceSounds(!isSelected);
                break;
            case SettingsType.Music:
                settingsEntity.ReplaceMusic(!isSelected);
                break;
            case SettingsType.Vibration:
                settingsEntity.ReplaceVibration(!isSelected);
                break;
            case SettingsType.Notification:
                settingsEntity.ReplaceNotification(!isSelected);
                break;
        }
    }
}

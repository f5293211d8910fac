/*
 * Shows disableRoot only while the UA settings entity lacks the announcers-disabled flag. On
 * enable it applies the current flag and subscribes to the next possible change: removal if the
 * flag is set, addition if not. Each callback flips the object and swaps the subscription, so one
 * of the two listeners is registered while enabled. If there is no UA settings entity, nothing
 * happens.
 */
using Entitas;
using UnityEngine;

public class UaAnnouncersDisableBehaviour : MonoBehaviour, IAnnouncersDisabledListener, IAnnouncersDisabledRemovedListener
{
    [SerializeField]
    private GameObject disableRoot;

    private UaContext uaContext;

    private void Awake()
    {
        uaContext = Contexts.sharedInstance.ua;
    }

    private void OnEnable()
    {
        if (!uaContext.isUaSettings)
        {
            return;
        }
        disableRoot.SetActive(!uaContext.uaSettingsEntity.isAnnouncersDisabled);
        if (uaContext.uaSettingsEntity.isAnnouncersDisabled)
        {
            uaContext.uaSettingsEntity.AddAnnouncersDisabledRemovedListener(this);
        }
        else
        {
            uaContext.uaSettingsEntity.AddAnnouncersDisabledListener(this);
        }
    }

    private void OnDisable()
    {
        if (!uaContext.isUaSettings)
        {
            return;
        }
        // Each kind is removed only when its listener component is present, because only one of
        // them is registered at a time.
        if (uaContext.uaSettingsEntity.hasAnnouncersDisabledListener)
        {
            uaContext.uaSettingsEntity.RemoveAnnouncersDisabledListener(this);
        }
        if (uaContext.uaSettingsEntity.hasAnnouncersDisabledRemovedListener)
        {
            uaContext.uaSettingsEntity.RemoveAnnouncersDisabledRemovedListener(this);
        }
    }

    public void OnAnnouncersDisabled(UaEntity entity)
    {
        // The old listener is dropped before the opposite one is added, so the next event handled
        // is the flag's removal.
        uaContext.uaSettingsEntity.RemoveAnnouncersDisabledListener(this);
        disableRoot.SetActive(false);
        uaContext.uaSettingsEntity.AddAnnouncersDisabledRemovedListener(this);
    }

    public void OnAnnouncersDisabledRemoved(UaEntity entity)
    {
        uaContext.uaSettingsEntity.RemoveAnnouncersDisabledRemovedListener(this);
        disableRoot.SetActive(true);
        uaContext.uaSettingsEntity.AddAnnouncersDisabledListener(this);
    }
}

/*
 * Fades the left hangar UI by the UA settings flag: the CanvasGroup alpha is 0 while the flag is
 * set and 1 otherwise. On enable it applies the flag and listens for the opposite change, and each
 * callback swaps the listener. Only alpha changes; interactable and raycast settings are left as
 * they are.
 */
using Entitas;
using UnityEngine;

public class UaHangarLeftUiDisableBehaviour : MonoBehaviour, IHangarLeftUiDisabledListener, IHangarLeftUiDisabledRemovedListener
{
    [SerializeField]
    private CanvasGroup disableRoot;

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
        disableRoot.alpha = uaContext.uaSettingsEntity.isHangarLeftUiDisabled ? 0 : 1;
        if (uaContext.uaSettingsEntity.isHangarLeftUiDisabled)
        {
            uaContext.uaSettingsEntity.AddHangarLeftUiDisabledRemovedListener(this);
        }
        else
        {
            uaContext.uaSettingsEntity.AddHangarLeftUiDisabledListener(this);
        }
    }

    private void OnDisable()
    {
        if (!uaContext.isUaSettings)
        {
            return;
        }
        // Just one of the two listener kinds is registered at a time, so each removal checks for
        // it first.
        if (uaContext.uaSettingsEntity.hasHangarLeftUiDisabledListener)
        {
            uaContext.uaSettingsEntity.RemoveHangarLeftUiDisabledListener(this);
        }
        if (uaContext.uaSettingsEntity.hasHangarLeftUiDisabledRemovedListener)
        {
            uaContext.uaSettingsEntity.RemoveHangarLeftUiDisabledRemovedListener(this);
        }
    }

    public void OnHangarLeftUiDisabled(UaEntity entity)
    {
        uaContext.uaSettingsEntity.RemoveHangarLeftUiDisabledListener(this);
        // Invisible but still active, unlike the announcer and car variants, which deactivate a
        // GameObject.
        disableRoot.alpha = 0;
        uaContext.uaSettingsEntity.AddHangarLeftUiDisabledRemovedListener(this);
    }

    public void OnHangarLeftUiDisabledRemoved(UaEntity entity)
    {
        uaContext.uaSettingsEntity.RemoveHangarLeftUiDisabledRemovedListener(this);
        disableRoot.alpha = 1;
        uaContext.uaSettingsEntity.AddHangarLeftUiDisabledListener(this);
    }
}

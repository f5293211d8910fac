/*
 * Sets the in-game UI CanvasGroup alpha to 0 while the UA settings entity has the
 * in-game-UI-disabled flag and to 1 otherwise. Enabling applies the flag and registers the
 * listener for the opposite change. Each callback swaps to the other listener, and OnDisable
 * removes whichever is present. Without UA settings, nothing runs.
 */
using Entitas;
using UnityEngine;

public class UaIngameUiDisableBehaviour : MonoBehaviour, IIngameUiDisabledListener, IIngameUiDisabledRemovedListener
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
        disableRoot.alpha = uaContext.uaSettingsEntity.isIngameUiDisabled ? 0 : 1;
        if (uaContext.uaSettingsEntity.isIngameUiDisabled)
        {
            uaContext.uaSettingsEntity.AddIngameUiDisabledRemovedListener(this);
        }
        else
        {
            uaContext.uaSettingsEntity.AddIngameUiDisabledListener(this);
        }
    }

    private void OnDisable()
    {
        if (!uaContext.isUaSettings)
        {
            return;
        }
        // Guarded removals, since at any time only one of the two listener kinds is present.
        if (uaContext.uaSettingsEntity.hasIngameUiDisabledListener)
        {
            uaContext.uaSettingsEntity.RemoveIngameUiDisabledListener(this);
        }
        if (uaContext.uaSettingsEntity.hasIngameUiDisabledRemovedListener)
        {
            uaContext.uaSettingsEntity.RemoveIngameUiDisabledRemovedListener(this);
        }
    }

    public void OnIngameUiDisabled(UaEntity entity)
    {
        uaContext.uaSettingsEntity.RemoveIngameUiDisabledListener(this);
        // Alpha only: the objects stay active, and the listener swap keeps one callback waiting
        // for the flag's removal.
        disableRoot.alpha = 0;
        uaContext.uaSettingsEntity.AddIngameUiDisabledRemovedListener(this);
    }

    public void OnIngameUiDisabledRemoved(UaEntity entity)
    {
        uaContext.uaSettingsEntity.RemoveIngameUiDisabledRemovedListener(this);
        disableRoot.alpha = 1;
        uaContext.uaSettingsEntity.AddIngameUiDisabledListener(this);
    }
}

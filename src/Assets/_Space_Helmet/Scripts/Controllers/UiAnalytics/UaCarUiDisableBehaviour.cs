/*
 * Shows disableRoot only while the UA settings entity lacks the car-UI-disabled flag. On enable it
 * applies the current flag and listens for the opposite change. Each callback flips the object and
 * swaps which listener is registered. Without a UA settings entity, enabling and disabling do
 * nothing.
 */
using Entitas;
using UnityEngine;

public class UaCarUiDisableBehaviour : MonoBehaviour, ICarUiDisabledListener, ICarUiDisabledRemovedListener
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
        disableRoot.SetActive(!uaContext.uaSettingsEntity.isCarUiDisabled);
        if (uaContext.uaSettingsEntity.isCarUiDisabled)
        {
            uaContext.uaSettingsEntity.AddCarUiDisabledRemovedListener(this);
        }
        else
        {
            uaContext.uaSettingsEntity.AddCarUiDisabledListener(this);
        }
    }

    private void OnDisable()
    {
        if (!uaContext.isUaSettings)
        {
            return;
        }
        // Only the listener kind currently registered is present, so each removal is guarded by
        // its has check.
        if (uaContext.uaSettingsEntity.hasCarUiDisabledListener)
        {
            uaContext.uaSettingsEntity.RemoveCarUiDisabledListener(this);
        }
        if (uaContext.uaSettingsEntity.hasCarUiDisabledRemovedListener)
        {
            uaContext.uaSettingsEntity.RemoveCarUiDisabledRemovedListener(this);
        }
    }

    public void OnCarUiDisabled(UaEntity entity)
    {
        // Swap order: remove the current listener, apply the state, then listen for the reverse
        // change.
        uaContext.uaSettingsEntity.RemoveCarUiDisabledListener(this);
        disableRoot.SetActive(false);
        uaContext.uaSettingsEntity.AddCarUiDisabledRemovedListener(this);
    }

    public void OnCarUiDisabledRemoved(UaEntity entity)
    {
        uaContext.uaSettingsEntity.RemoveCarUiDisabledRemovedListener(this);
        disableRoot.SetActive(true);
        uaContext.uaSettingsEntity.AddCarUiDisabledListener(this);
    }
}

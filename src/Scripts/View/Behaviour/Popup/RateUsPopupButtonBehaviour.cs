/*
 * Handles the rate button of a popup: Rate opens the app rating and closes the popup only when the
 * internet is reachable, and otherwise shows the no-internet popup and leaves this one open.
 */
using UnityEngine;

public sealed class RateUsPopupButtonBehaviour : MonoBehaviour, IEventListener
{
    private UiEntity uiEntity;

    private InternetService internetService;
    private RateService rateService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;

        internetService = Services.sharedInstance.InternetService;
        rateService = Services.sharedInstance.RateService;
    }

    /// <summary>
    /// CreateListeners subscribes to nothing, so there is nothing to remove here.
    /// </summary>
    public void DestroyListeners()
    {
    }

    public void Rate()
    {
        if (internetService.IsInternetAvailable)
        {
            rateService.RateApp();

            uiEntity.isDestroyed = true;
        }
        else
        {
            internetService.ShowNoInternetPopup();
        }
    }
}

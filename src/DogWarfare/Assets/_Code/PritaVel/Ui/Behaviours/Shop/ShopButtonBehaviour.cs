/*
 * Drives one tab button of the shop screen. Its sprites show as active when the button's shop type
 * equals the shop type held on its handler entity. They are refreshed when any shop type changes
 * or when the button's data arrives. Clicking an inactive tab logs an analytics event, then writes
 * the new type to the handler and to the ui context's shop screen type. When the button becomes
 * active in a scroll, it scales up from zero with a delay staggered by its index.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public sealed class ShopButtonBehaviour : MonoBehaviour, IEventListener, IAnyShopTypeListener,
                                          IAnyShopButtonListener, IPointerClickHandler, IUiActiveInScrollListener
{
    [SerializeField] private Image backImage;
    [SerializeField] private Image iconImage;
    [SerializeField] private TextMeshProUGUI text;

    [SerializeField] private float initialDelay;
    [SerializeField] private ScaleParams tweenParams;

    /// <summary>
    /// Carries this button's shop type, its button data and its uiHandler, whose handler entity
    /// holds the currently selected shop type.
    /// </summary>
    private UiEntity shopButton;


    #region Listener

    public void CreateListeners(IEntity entity)
    {
        shopButton = entity as UiEntity;

        shopButton.AddAnyShopTypeListener(this);
        shopButton.AddAnyShopButtonListener(this);
        shopButton.AddUiActiveInScrollListener(this);
    }


    public void DestroyListeners()
    {
        shopButton.RemoveAnyShopTypeListener(this);
        shopButton.RemoveAnyShopButtonListener(this);
        shopButton.RemoveUiActiveInScrollListener(this);
    }

    #endregion


    #region Event Handlers

    /// <summary>
    /// Reacts to a shop type change on any entity and recomputes from this button's own components,
    /// so every button refreshes when one tab is chosen. The event's arguments are not used.
    /// </summary>
    public void OnAnyShopType(UiEntity entity, ShopType value)
    {
        // A button is inactive when its type differs from the handler's current type; for example,
        // a Gem button under a Coin handler gets the inactive sprites.
        backImage.sprite = shopButton.shopType.value != shopButton.uiHandler.handler.shopType.value
                               ? shopButton.shopButton.value.inactiveBackSprite
                               : shopButton.shopButton.value.activeBackSprite;

        iconImage.sprite = shopButton.shopType.value != shopButton.uiHandler.handler.shopType.value
                               ? shopButton.shopButton.value.inactiveIconSprite
                               : shopButton.shopButton.value.activeIconSprite;
        text.text = shopButton.shopButton.value.text;
    }

    /// <summary>
    /// After checking that the event is for this button's entity, it uses the event's data instead
    /// of re-reading the component.
    /// </summary>
    public void OnAnyShopButton(UiEntity entity, ShopButtonData value)
    {
        if (shopButton != entity)
        {
            return;
        }

        backImage.sprite = entity.shopType.value != entity.uiHandler.handler.shopType.value
                               ? value.inactiveBackSprite
                               : value.activeBackSprite;

        iconImage.sprite = entity.shopType.value != entity.uiHandler.handler.shopType.value
                               ? value.inactiveIconSprite
                               : value.activeIconSprite;
        text.text = value.text;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicking the tab that is already selected does nothing: no analytics event and no
        // replace.
        if (shopButton.uiHandler.handler.shopType.value != shopButton.shopType.value)
        {
            // "placement" is the tab being left and "select_tab" is the tab chosen. The event is
            // built before the replace below, so placement still reads the old type.
            Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("shop_tab",
                                                                         new Dictionary<string, object>
                                                                         {
                                                                             {
                                                                                 "placement",
                                                                                 shopButton.uiHandler.handler.shopType.value
                                                                                           .ToString()
                                                                             },
                                                                             {
                                                                                 "select_tab",
                                                                                 shopButton.shopType.value.ToString()
                                                                             },
                                                                         });

            // The handler's type is updated first, then the ui context's screen type, so both hold
            // the same selected type afterward.
            shopButton.uiHandler.handler.ReplaceShopType(shopButton.shopType.value);
            Contexts.sharedInstance.ui.ReplaceShopScreenType(shopButton.shopType.value);
        }
    }

    public void OnActiveInScroll(UiEntity entity, int index)
    {
        // Starts at zero scale so the tween grows the button into view instead of popping it in.
        transform.localScale = Vector2.zero;

        // Delay is initialDelay plus index times the per-item delay. For example, 0.1 + 3 × 0.05
        // gives 0.25 s for index 3, so buttons appear one after another.
        Tweener tweener = transform.DOScale(tweenParams.target, tweenParams.duration)
                                   .SetDelay(initialDelay + index * tweenParams.delay);

        // INTERNAL_Custom marks that the params carry their own animation curve, which is then
        // used instead of a preset ease.
        if (tweenParams.ease == Ease.INTERNAL_Custom)
            tweener.SetEase(tweenParams.curve);
        else
            tweener.SetEase(tweenParams.ease);
    }

    #endregion
}

/*
 * Drives a shop purchase button. It shows a spinning loader until the shop entity has a price,
 * then shows the price text, and a click marks the entity as requesting a purchase.
 * CreateListeners must run before any click, because Buy reads the shop entity and internet
 * service that it stores. The button stays disabled from the request until a purchase result
 * arrives. That result is removed at once so a later purchase can add a new one.
 */
using System;
using System.Runtime.Remoting;
using DG.Tweening;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public sealed class BuyButtonBehaviour : MonoBehaviour, IEventListener, IShopPriceListener, IPurchaseResultListener
{
    [SerializeField] private GameObject loadingSpinnerRoot;
    [SerializeField] private TextMeshProUGUI priceText;
    [SerializeField] private Button buyButton;

    private ShopEntity shopEntity;
    private Tween spinnerRotateTween;
    private InternetService internetService;

    public void CreateListeners(IEntity entity)
    {
        shopEntity = (ShopEntity) entity;
        shopEntity.AddShopPriceListener(this);
        shopEntity.AddPurchaseResultListener(this);

        // The spinner shows only while no price has arrived, and OnShopPrice swaps it for the
        // price text later.
        loadingSpinnerRoot.SetActive(!shopEntity.hasShopPrice);
        priceText.gameObject.SetActive(shopEntity.hasShopPrice);
        if (shopEntity.hasShopPrice)
            priceText.text = shopEntity.shopPrice.value;

        internetService = Services.sharedInstance.InternetService;
    }

    public void DestroyListeners()
    {
        shopEntity.RemoveShopPriceListener(this);
        shopEntity.RemovePurchaseResultListener(this);
    }

    public void OnShopPrice(ShopEntity entity, string value)
    {
        loadingSpinnerRoot.SetActive(false);
        priceText.gameObject.SetActive(true);
        priceText.text = value;
    }

    public void OnPurchaseResult(ShopEntity entity, PurchaseResultComponent.Type value)
    {
        buyButton.enabled = true;
        // Removing the component consumes the result, so the next purchase can add a fresh one.
        entity.RemovePurchaseResult();

        if (entity.hasUiHandler && entity.uiHandler.handler.hasPopup)
            entity.uiHandler.handler.isDestroyed = true;
    }

    private void OnEnable()
    {
        buyButton.onClick.AddListener(Buy);

        // Turns the spinner a full turn about its local Z axis each second at a steady rate and
        // loops without end. OnDisable kills the tween.
        spinnerRotateTween = loadingSpinnerRoot.transform
            .DORotate(Vector3.back * 360f, 1f, RotateMode.LocalAxisAdd)
            .SetEase(Ease.Linear)
            .SetLoops(-1);
    }

    private void OnDisable()
    {
        buyButton.onClick.RemoveListener(Buy);
        spinnerRotateTween.Kill(false);
    }

    private void Buy()
    {
        if (internetService.IsInternetAvailable)
        {
            // A click made before the price has loaded is ignored, and the button stays enabled.
            if (!shopEntity.hasShopPrice)
                return;

            buyButton.enabled = false;
            shopEntity.isPurchaseRequested = true;
        }
        else
        {
            internetService.ShowNoInternetPopup();
        }
    }
}

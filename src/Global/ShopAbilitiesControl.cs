using Entitas;
using UnityEngine;

public class ShopAbilityCardButtonBehaviour : MonoBehaviour, IEventListener, IShopCardDataListener
{
    [SerializeField] private GameObject freeButton;
    [SerializeField] private GameObject adsButton;
    [SerializeField] private GameObject iconNotification;

    private ShopEntity shopEntity;

	public void CreateListeners(IEntity entity)
	{
        shopEntity = (ShopEntity)entity;
        shopEntity.AddShopCardDataListener(this);
	}

	public void DestroyListeners()
	{
        shopEntity.RemoveShopCardDataListener(this);
	}

    public void OnShopCardData(ShopEntity entity, SavedShopCard value)
    {
        if (value.shopCardType == ShopCardType.Free)
        {
            freeButton.SetActive(true);
            adsButton.SetActive(false);
            iconNotification.SetActive(true);
        }
        else
        {
            freeButton.SetActive(false);
            adsButton.SetActive(true);
            iconNotification.SetActive(false);
        }
    }
}

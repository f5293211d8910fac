/*
 * Shows the offer's quantity as "x" followed by the number, for example "x5", and refreshes
 * whenever the shop entity's card data is added or replaced.
 */
using Entitas;
using UnityEngine;
using TMPro;

public class ShopAbilityCardQuantityBehaviour : MonoBehaviour, IEventListener, IShopCardDataListener
{
	[SerializeField] private TextMeshProUGUI quantity;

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
		quantity.text = string.Format("x{0}", value.quantity);
	}
}

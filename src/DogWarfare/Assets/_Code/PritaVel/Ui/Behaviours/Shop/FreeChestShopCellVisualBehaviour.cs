/*
 * Shows a free chest cell's name and chest icon from the item data of its bound shop entity, and
 * ignores data events for other entities.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class FreeChestShopCellVisualBehaviour : MonoBehaviour, IEventListener, IAnyShopItemDataListener
{
	[SerializeField] private Image mainImage;

    [Space]
	[SerializeField] private TextMeshProUGUI nameText;

	private ShopEntity shopEntity;


	#region Listener

	public void CreateListeners(IEntity entity)
	{
		shopEntity = entity as ShopEntity;

		shopEntity.AddAnyShopItemDataListener(this);
	}

	public void DestroyListeners()
	{
		shopEntity.RemoveAnyShopItemDataListener(this);
	}

	#endregion
	

	#region Event Handlers

	public void OnAnyShopItemData(ShopEntity entity, BaseShopItemData value)
	{
		if (shopEntity != entity)
			return;

		ShopFreeChestData data = value as ShopFreeChestData;
		
		// The sprite comes from the shared chest icon table, keyed by chest type, not from the
		// item data.
		mainImage.sprite = Data.Chests.chestIcons[data.type];
		nameText.text = data.name;
	}

	#endregion
}

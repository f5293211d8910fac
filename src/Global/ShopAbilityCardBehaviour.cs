/*
 * Moves the view of any card entity whose shop card handler is this shop entity under root. A
 * helper card entity created in CreateListeners receives these global events, and destroying it
 * stops them.
 */
using Entitas;
using TMPro;
using UnityEngine;

public class ShopAbilityCardBehaviour : MonoBehaviour, IEventListener, ICardAnyShopCardHandlerListener
{
	[SerializeField] private Transform root;

	private ShopEntity shopEntity;
	private CardEntity cardListener;
	private CardEntity handledCard;

	public void CreateListeners(IEntity entity)
	{
		shopEntity = (ShopEntity)entity;

		cardListener = Contexts.sharedInstance.card.CreateEntity();
		cardListener.AddCardAnyShopCardHandlerListener(this);
	}

	public void DestroyListeners()
	{
		cardListener.Destroy();
	}

	public void OnAnyShopCardHandler(CardEntity entity, ShopEntity handler)
	{
		if (!entity.hasView || handler != shopEntity)
			return;

		entity.view.value.SetParent(root, false);
		handledCard = entity;
	}
}

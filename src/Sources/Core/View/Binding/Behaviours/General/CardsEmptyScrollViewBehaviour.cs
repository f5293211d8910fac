/*
 * Shows the no-cards label while the bound screen entity has the empty-cards-scroll component and
 * hides it when that component is removed. Listeners for both the added and the removed event are
 * registered on that entity.
 */
using Entitas;
using UnityEngine;

public class CardsEmptyScrollViewBehaviour : MonoBehaviour, IEventListener, IEmptyCardsScrollListener, IEmptyCardsScrollRemovedListener
{
    [SerializeField]
    private GameObject noCardsLabel;

	UiEntity screenEntity;

	public void CreateListeners(IEntity entity)
	{
		screenEntity = (UiEntity)entity;
		screenEntity.AddEmptyCardsScrollListener(this);
		screenEntity.AddEmptyCardsScrollRemovedListener(this);
	}

	public void DestroyListeners()
	{
	}

    public void OnEmptyCardsScroll(UiEntity entity)
    {
        noCardsLabel.SetActive(true);
    }

    public void OnEmptyCardsScrollRemoved(UiEntity entity)
    {
        noCardsLabel.SetActive(false);
    }
}

/*
 * Animates a card view that becomes active in a scroll. The view is first hidden and taken out of
 * layout. It then rejoins layout and scales up after a delay that is staggered by its index.
 * Removing the flag hides it again.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public class CardActiveInScrollBehaviour : MonoBehaviour, IEventListener, ICardActiveInScrollListener, ICardActiveInScrollRemovedListener
{
	[SerializeField] private UnityEngine.UI.LayoutElement layoutElement;

	[SerializeField] private float initialDelay;
	[SerializeField] private ScaleParams tweenParams;

	private CardEntity cardEntity;

	public void CreateListeners(IEntity entity)
	{
		cardEntity = (CardEntity)entity;
		cardEntity.AddCardActiveInScrollListener(this);
		cardEntity.AddCardActiveInScrollRemovedListener(this);
	}

	public void DestroyListeners()
	{
		cardEntity.RemoveCardActiveInScrollListener(this);
		cardEntity.RemoveCardActiveInScrollRemovedListener(this);
		transform.DOKill();
		// The view goes back to the pool shown: the shop's card icons take views of the same prefab.
		layoutElement.ignoreLayout = false;
		transform.localScale = Vector3.one;
	}

	public void OnActiveInScroll(CardEntity entity, int index)
	{
		OnActiveInScrollRemoved(entity);
		layoutElement.ignoreLayout = false;

		// Example: initialDelay 0.1 with a per-item delay of 0.05 at index 4 starts the tween at
		// 0.3 seconds.
		var tween = transform.DOScale(tweenParams.target, tweenParams.duration).SetDelay(initialDelay + index * tweenParams.delay);
		// INTERNAL_Custom means the easing comes from the serialized curve rather than a preset
		// ease.
		if (tweenParams.ease == Ease.INTERNAL_Custom)
			tween.SetEase(tweenParams.curve);
		else
			tween.SetEase(tweenParams.ease);
	}

	public void OnActiveInScrollRemoved(CardEntity entity)
	{
		transform.DOKill();
		layoutElement.ignoreLayout = true;
		transform.localScale = Vector3.zero;
	}
}

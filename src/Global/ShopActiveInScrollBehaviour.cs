/*
 * Reveals a shop item while it is active in the scroll. The item rejoins layout and scales up
 * after a delay that grows with its index. When deactivated, it leaves layout and collapses to
 * zero scale.
 */
using DG.Tweening;
using Entitas;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

public class ShopActiveInScrollBehaviour : MonoBehaviour, IEventListener, IShopActiveInScrollListener, IShopActiveInScrollRemovedListener
{
	[SerializeField] private UnityEngine.UI.LayoutElement layoutElement;

	[SerializeField] private float initialDelay;
	[SerializeField] private ScaleParams tweenParams;

	private ShopEntity shopEntity;

	public void CreateListeners(IEntity entity)
	{
		shopEntity = (ShopEntity)entity;
		shopEntity.AddShopActiveInScrollListener(this);
		shopEntity.AddShopActiveInScrollRemovedListener(this);
	}

	public void DestroyListeners()
	{
		shopEntity.RemoveShopActiveInScrollListener(this);
		shopEntity.RemoveShopActiveInScrollRemovedListener(this);
		// Stops any running scale tween once the listeners are gone.
		transform.DOKill();
	}

	public void OnActiveInScroll(ShopEntity entity, int index)
	{
		// Resets first: this kills any running tween and zeroes the scale, so every reveal starts
		// from nothing.
		OnActiveInScrollRemoved(entity);
		layoutElement.ignoreLayout = false;

		// For example, initialDelay 0.2, index 3 and a step delay of 0.1 start the tween after 0.5
		// seconds.
		var tween = transform.DOScale(tweenParams.target, tweenParams.duration).SetDelay(initialDelay + index * tweenParams.delay);
		// INTERNAL_Custom selects the serialized animation curve instead of a preset ease.
		if (tweenParams.ease == Ease.INTERNAL_Custom)
			tween.SetEase(tweenParams.curve);
		else
			tween.SetEase(tweenParams.ease);
	}

	public void OnActiveInScrollRemoved(ShopEntity entity)
	{
		transform.DOKill();
		layoutElement.ignoreLayout = true;
		transform.localScale = Vector3.zero;
	}
}

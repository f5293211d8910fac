/*
 * Moves card views into this deck's layout. A listener entity reports each card type change, and
 * any card that has both a view and a handler is reparented under cardsRoot so the layout group
 * arranges it.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class GameCardDeckBehaviour : MonoBehaviour, IEventListener, ICardAnyCardListener {
	
	[SerializeField] private LayoutGroup cardsRoot;

	private UiEntity screenEntity;
	private CardEntity cardListener;
	
	public void CreateListeners(IEntity entity) {
		screenEntity = (UiEntity) entity;
		cardListener = Contexts.sharedInstance.card.CreateEntity();
		cardListener.AddCardAnyCardListener(this);
	}

	public void DestroyListeners() {
		cardListener.Destroy();
	}
	
	public void OnAnyCard(CardEntity card, CardType type) {
		if (!card.hasView || !card.hasHandler) {
			return;
		}
		card.ReplaceParent(cardsRoot.transform, false);
	}
}

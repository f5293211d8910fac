/*
 * Shows or hides one Spine slot attachment on a car, depending on whether a card of the configured
 * emitter type belongs to that car. A card belongs either directly, through its slot handler, or
 * through a shell whose own slot handler matches the car's. CreateListeners caches the car, builds
 * a live group of cards with a slot or shell handler, registers listeners, and applies the current
 * state once. Added cards pass an ownership filter before a rescan; removed cards always trigger a
 * full rescan.
 */
using Entitas;
using Sirenix.OdinInspector;
using Spine;
using Spine.Unity;
using UnityEngine;

public class CarEmittersAnimationBehaviour : SerializedMonoBehaviour, IEventListener, ICardAnyCardListener, ICardAnyCardRemovedListener
{

    #region Skeleton

		[SpineSlot("", "", false, true)]
	    [SerializeField]
		private string slot;

		[SpineAttachment(true, false, false)]
	    [SerializeField]
		private string attachment;

	    [SerializeField]
		private EmitterType emitterType;
	    
	    [SerializeField]
		private SkeletonAnimation car;

		private CarEntity carEntity;
		private CardEntity cardListener;
		private IGroup<CardEntity> cards;

	    #endregion
	    
		#region MonoBehaviour

	    public void CreateListeners(IEntity entity)
	    {
			carEntity = (CarEntity) entity;

			// Entitas groups update as components change, so ResetEmitters always iterates the
			// current set of cards without querying again.
			cards = Contexts.sharedInstance.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card).AnyOf(CardMatcher.SlotHandler, CardMatcher.ShellHandler));
			cardListener = Contexts.sharedInstance.card.CreateEntity();
			cardListener.AddCardAnyCardListener(this);
			cardListener.AddCardAnyCardRemovedListener(this);

			ResetEmitters();
	    }

	    public void DestroyListeners()
	    {
			cardListener.Destroy();
	    }
		#endregion

		#region Events

		public void OnAnyCard(CardEntity card, CardType type)
		{
			CheckEmittersCards(card);
		}
		
		public void OnAnyCardRemoved(CardEntity card)
		{
			ResetEmitters();
		}
		#endregion

		#region Methods
		
		private void CheckEmittersCards(CardEntity card)
		{
			// Rescans only when the card could belong to this car. A card with a slot handler must
			// share the car's handler, and a card held by a shell must sit in a shell whose slot
			// handler equals the car's.
			if (!carEntity.hasSlotHandler) return;
			if (!card.hasSlotHandler && !card.hasShellHandler) return;
			if (card.hasSlotHandler && !card.slotHandler.handler.Equals(carEntity.slotHandler.handler)) return;
			if (card.hasShellHandler && card.shellHandler.handler.hasSlotHandler && !card.shellHandler.handler.slotHandler.handler.Equals(carEntity.slotHandler.handler)) return;

			ResetEmitters();
		}

	

		private void ResetEmitters()
		{
			CardEntity card = null;
			foreach (var cardEntity in cards)
			{
				if(cardEntity.card.type == CardType.None) continue;
				// Cards whose data names a different emitter type don't affect this slot.
				if (Data.Cards.GetCardData(cardEntity.card.type).emitterType != emitterType) continue;

				if (carEntity.hasSlotHandler && cardEntity.hasSlotHandler && cardEntity.slotHandler.handler == carEntity.slotHandler.handler)
				{
					card = cardEntity;
					break;
				} 
				else if (carEntity.hasSlotHandler && cardEntity.hasShellHandler && cardEntity.shellHandler.handler.hasSlotHandler && cardEntity.shellHandler.handler.slotHandler.handler == carEntity.slotHandler.handler)
				{
					card = cardEntity;
					break;
				}
			}

			// A matching card shows the configured attachment; with none, the slot is restored to
			// its setup-pose attachment.
			if (card != null)
			{
				car.skeleton.SetAttachment(slot, attachment);
			}
			else
			{
				var skeleton = car.skeleton;
				skeleton.SetSlotAttachmentToSetupPose(skeleton.FindSlotIndex(slot));
			}
		}
		#endregion
}

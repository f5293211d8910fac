/*
 * Locks the card scroll view while a card is a use candidate. A listener entity in the card
 * context receives use-candidate added and removed events, disabling the ScrollRect on the first
 * and enabling it on the second.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public class DisableDraggingBehaviour: MonoBehaviour, IEventListener, IAnyUseCandidateListener, IAnyUseCandidateRemovedListener
{
    [SerializeField]
    private ScrollRect cardScroll;

	UiEntity screenEntity;
    CardEntity cardListener;

	public void CreateListeners(IEntity entity)
	{
		screenEntity = (UiEntity)entity;
        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddAnyUseCandidateListener(this);
        cardListener.AddAnyUseCandidateRemovedListener(this);
        // Starts with scrolling enabled; the handler ignores its argument.
        OnAnyUseCandidateRemoved(null);
	}

	public void DestroyListeners()
	{
		cardListener.Destroy();
	}

    public void OnAnyUseCandidate(CardEntity entity)
    {
        // Candidates with a slot handler or a shell handler leave scrolling enabled.
        if (entity.hasSlotHandler || entity.hasShellHandler)
        {
            return;
        }
        cardScroll.enabled = false;
    }

    public void OnAnyUseCandidateRemoved(CardEntity entity)
    {
        cardScroll.enabled = true;
    }
}

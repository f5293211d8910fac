/*
 * Shows the card's select button while its entity is flagged as a remove candidate and hides it
 * otherwise, by listening for that flag being added and removed.
 */
using UnityEngine;

// A deck card can be selected into the slot only while it is a candidate for the empty place.
public class CardRemoveCandidateBehaviour : MonoBehaviour, IEventListener, IRemoveCandidateListener, IRemoveCandidateRemovedListener
{
    [SerializeField]
    private GameObject selectButton;

    protected CardEntity cardEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddRemoveCandidateListener(this);
        cardEntity.AddRemoveCandidateRemovedListener(this);

        // Syncs the button with the current state at once, because the listeners only react to
        // later changes.
        if (cardEntity.isRemoveCandidate)
        {
            OnRemoveCandidate(cardEntity);
        }
        else
        {
            OnRemoveCandidateRemoved(cardEntity);
        }
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveRemoveCandidateListener(this);
        cardEntity.RemoveRemoveCandidateRemovedListener(this);
    }

    public void OnRemoveCandidate(CardEntity entity)
    {
        selectButton.SetActive(true);
    }

    public void OnRemoveCandidateRemoved(CardEntity entity)
    {
        selectButton.SetActive(false);
    }
}

/*
 * Grays out a card's images by giving them a grayscale material while the card has the Unavailable
 * flag, and clears the material when the flag goes. The current flag is applied on creation, and
 * the Any listeners keep the images in step after that.
 */
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using UnityEngine.UI;

public class CardUnavailableBehaviour : MonoBehaviour, IEventListener, IAnyUnavailableListener, IAnyUnavailableRemovedListener
{
    [SerializeField]
    private Image[] grayscaledObjects;
    [SerializeField]
    private Material grayscaleMaterial;

    private CardEntity cardEntity;
    private Material material;

    public void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddAnyUnavailableListener(this);
        cardEntity.AddAnyUnavailableRemovedListener(this);

        if (cardEntity.isUnavailable)
        {
            OnAnyUnavailable(cardEntity);
        }
        else
        {
            OnAnyUnavailableRemoved(cardEntity);
        }
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveAnyUnavailableListener(this);
        cardEntity.RemoveAnyUnavailableRemovedListener(this);
    }

    public void OnAnyUnavailable(CardEntity entity)
    {
        // Any listeners fire for every card, so only this card's events apply.
        if (!entity.Equals(cardEntity))
        {
            return;
        }

        foreach (Image graphic in grayscaledObjects)
        {
            graphic.material = grayscaleMaterial;
        }
    }

    public void OnAnyUnavailableRemoved(CardEntity entity)
    {
        if (!entity.Equals(cardEntity))
        {
            return;
        }

        foreach (Image graphic in grayscaledObjects)
        {
            // With a null material, each Image falls back to its default material.
            graphic.material = null;
        }
    }
}

/*
 * Switches a collection cell between its opened and closed image and title roots when its car's or
 * card's active flag changes. CreateListeners casts the entity to IActivatableEntity and
 * subscribes the matching typed listener. Both typed OnActive callbacks funnel into one private
 * handler, which also swaps in locked-look materials for items the player does not own.
 * DestroyListeners uses the same type switch to remove the listener.
 */
using System;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public sealed class CollectionCellUnlockBehaviour : MonoBehaviour, IEventListener,
    ICarActiveListener,
    ICardActiveListener
{
    [SerializeField]
    private RectTransform openedImageRoot;
    [SerializeField]
    private RectTransform openedTitleRoot;
    [SerializeField]
    private RectTransform closedImageRoot;
    [SerializeField]
    private RectTransform closedTitleRoot;

    [SerializeField]
    private Image[] borderImages;
    [SerializeField]
    private Material bordersMaterial;

    [SerializeField]
    private Image iconImage;
    [SerializeField]
    private Material iconMaterial;

    /// <summary>
    /// Kept as the shared interface so both the type switches and the common handler can read it.
    /// </summary>
    private IActivatableEntity activatableEntity;
    

    public void CreateListeners(IEntity entity)
    {
        activatableEntity = (IActivatableEntity) entity;
        switch(activatableEntity)
        {
            case CarEntity carEntity:
                carEntity.AddCarActiveListener(this);
                break;
            case CardEntity cardEntity:
                cardEntity.AddCardActiveListener(this);
                break;
            default:
                // Any entity other than a car or card fails here, so DestroyListeners never meets
                // an unsupported type.
                throw new InvalidOperationException("Entity and cell not implemented");
        }
    }

    public void DestroyListeners()
    {
        switch(activatableEntity)
        {
            case CarEntity carEntity:
                carEntity.RemoveCarActiveListener(this, true);
                break;
            case CardEntity cardEntity:
                cardEntity.RemoveCardActiveListener(this, true);
                break;
        }
    }
    

    public void OnActive(CarEntity entity)
    {
        OnActive((IActivatableEntity) entity);
    }

    public void OnActive(CardEntity entity)
    {
        OnActive((IActivatableEntity) entity);
    }

    private void OnActive(IActivatableEntity e)
    {
        // Opened roots follow isActive and closed roots follow its inverse, so exactly one image
        // and title pair is visible.
        openedImageRoot.gameObject.SetActive(e.isActive);
        openedTitleRoot.gameObject.SetActive(e.isActive);
        closedImageRoot.gameObject.SetActive(!e.isActive);
        closedTitleRoot.gameObject.SetActive(!e.isActive);
        
        // Defaults to true, so materials are swapped only when a car or card entity is known not
        // to be owned.
        bool isPlayerHas = true;
        switch(activatableEntity)
        {
            case CarEntity carEntity:
                isPlayerHas = carEntity.isPlayerHas;
                break;
            case CardEntity cardEntity:
                isPlayerHas = cardEntity.isPlayerHas;
                break;
        }
        
        // Unowned items get the border and icon materials. Owned items keep the materials they
        // already have, since this branch never restores them.
        if(!isPlayerHas)
        {
            for(var i = 0; i < borderImages.Length; i++)
            {
                borderImages[i].material = bordersMaterial;
            }
            iconImage.material = iconMaterial;
        }
    }
}

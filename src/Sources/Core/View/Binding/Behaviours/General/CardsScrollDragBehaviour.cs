/*
 * Clears the card selection when the scroll view is dragged or clicked. It reads the selected
 * entity from the card context and sets its selected flag to false.
 */
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(ScrollRect))]
public class CardsScrollDragBehaviour : MonoBehaviour, IBeginDragHandler, IPointerClickHandler
{
    public void OnBeginDrag(PointerEventData eventData)
    {
        var tutorial = Contexts.sharedInstance.game.hasTutorial;
        var cardsSelected = Contexts.sharedInstance.card.selectedEntity;
		// While a tutorial is active, dragging keeps the selection; a click clears it either way.
		if (cardsSelected != null && !tutorial)
        {
            cardsSelected.isSelected = false;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        var cardsSelected = Contexts.sharedInstance.card.selectedEntity;
        if (cardsSelected != null)
        {
            cardsSelected.isSelected = false;
        }
    }
}

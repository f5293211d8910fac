/*
 * Clears the shell selection whenever the scroll view is dragged or clicked. Both handlers read
 * the selected entity from the shell context and set its selected flag to false, with no tutorial
 * check.
 */
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(ScrollRect))]
public class ShellsScrollDragBehaviour : MonoBehaviour, IBeginDragHandler, IPointerClickHandler
{
    public void OnBeginDrag(PointerEventData eventData)
    {
        var shellsSelected = Contexts.sharedInstance.shell.selectedEntity;
        if (shellsSelected != null)
        {
            shellsSelected.isSelected = false;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        var shellsSelected = Contexts.sharedInstance.shell.selectedEntity;
        if (shellsSelected != null)
        {
            shellsSelected.isSelected = false;
        }
    }
}

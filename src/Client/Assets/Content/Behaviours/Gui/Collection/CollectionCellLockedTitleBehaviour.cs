/*
 * Sets a locked collection cell's title to a fixed label followed by the boss level of a car or
 * card entity, read once when the cell is set up. Nothing is subscribed, so DestroyListeners has
 * nothing to undo.
 */
using System;
using Entitas;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;

public class CollectionCellLockedTitleBehaviour : MonoBehaviour, IEventListener
{
    [SerializeField]
    [Required]
    protected TextMeshProUGUI title;


    public void CreateListeners(IEntity entity)
    {
        switch (entity)
        {
            case CarEntity carEntity:
                // The boss level is read only when the entity has one; otherwise 0 is passed, and
                // SetTextTitle ignores it in that case.
                SetTextTitle(carEntity.isActive, carEntity.isPlayerHas, carEntity.hasBossLevel, carEntity.hasBossLevel ? carEntity.bossLevel.value : 0);
                break;
            case CardEntity cardEntity:
                SetTextTitle(cardEntity.isActive, cardEntity.isPlayerHas, cardEntity.hasBossLevel, cardEntity.hasBossLevel ? cardEntity.bossLevel.value : 0);
                break;
            default:
                // Only car and card entities are supported; any other entity type fails here at
                // setup.
                throw new InvalidOperationException("Entity and cell not implemented");
        }
    }

    public void DestroyListeners()
    {
    }


    private void SetTextTitle(bool isActive, bool isPlayerHas, bool hasBossLevel, int bossLevel)
    {
        // Text changes only for an item that has a boss level, is not active and is not owned by
        // the player; otherwise the title keeps its prefab text.
        if(hasBossLevel && !isActive && !isPlayerHas)
            title.text = $"头目 lvl {bossLevel.ToString()}";
    }
}

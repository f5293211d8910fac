/*
 * Keeps a label showing the level at which a card unlocks, updated from the card's lock number
 * events and prefixed with "lvl ".
 */
using Entitas.CodeGeneration.Attributes;
using TMPro;
using UnityEngine;

public class CardLockNumberBehaviour : MonoBehaviour, IEventListener, ILockNumberListener
{
    [SerializeField]
    private TextMeshProUGUI lockNumber;

    protected CardEntity cardEntity;

    public virtual void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddLockNumberListener(this);
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveLockNumberListener(this);
    }

    public void OnLockNumber(CardEntity entity, int value)
    {
        lockNumber.text = "lvl " + value;
    }
}

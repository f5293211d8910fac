/*
 * Keeps player cards drawn on top. Whenever a Card component is set on a card in the same slot as
 * this shell, every card with a view, card and slot handler whose type is Player moves to the end
 * of its sibling list, which puts it last in UI draw order.
 */
using System.Diagnostics.CodeAnalysis;
using Entitas;
using UnityEngine;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class SortSlotShellCardsBehaviour : MonoBehaviour, IEventListener, ICardAnyCardListener
{

    private ShellEntity shellEntity;
    private CardEntity cardListener;

    public void CreateListeners(IEntity entity)
    {
        shellEntity = (ShellEntity) entity;
        // A bare card entity carries the any-card listener, and DestroyListeners destroys it.
        cardListener = Contexts.sharedInstance.card.CreateEntity();
        cardListener.AddCardAnyCardListener(this);
    }

    public void DestroyListeners()
    {
        cardListener.Destroy();
    }

    public void OnAnyCard(CardEntity entity, CardType type)
    {
        // Cards with no slot handler, or in a different slot from this shell, trigger no sorting.
        if (!entity.hasSlotHandler || entity.slotHandler.handler != shellEntity.slotHandler.handler) return;

        SortCards();
    }

    private void SortCards()
    {
        CardEntity[] cardShells = Contexts.sharedInstance.card.GetGroup(
            CardMatcher.AllOf(CardMatcher.View, CardMatcher.Card, CardMatcher.SlotHandler)).GetEntities();

        foreach (CardEntity cardShell in cardShells)
        {
            if (cardShell.card.type == CardType.Player)
            {
                cardShell.view.value.SetAsLastSibling();    
            }
        }
    }
}

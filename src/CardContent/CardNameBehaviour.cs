/*
 * Shows a card's display name from card data each time the card's type is set.
 */
using Entitas.CodeGeneration.Attributes;
using TMPro;
using UnityEngine;

public class CardNameBehaviour : MonoBehaviour, IEventListener, ICardAnyCardListener
{
    [SerializeField]
    private TextMeshProUGUI cardName;

    protected CardEntity cardEntity;

    public virtual void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddCardAnyCardListener(this);
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveCardAnyCardListener(this);
    }

    public void OnAnyCard(CardEntity entity, CardType type)
    {
        // Events for other cards are dropped, and type None is skipped so the label keeps its last
        // name.
        if (cardEntity != entity || type == CardType.None)
        {
            return;
        }

        CardData cardData = Data.Cards.GetCardData(type);
        cardName.text = cardData.name;
    }
}

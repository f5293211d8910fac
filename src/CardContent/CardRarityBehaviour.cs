/*
 * Shows a card's rarity as a localized label tinted with the rarity's top gradient colour,
 * refreshed each time the card's type is set.
 */
using Entitas.CodeGeneration.Attributes;
using TMPro;
using UnityEngine;

public class CardRarityBehaviour : MonoBehaviour, IEventListener, ICardAnyCardListener
{
    [SerializeField]
    private TextMeshProUGUI label;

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
        if (cardEntity != entity || type == CardType.None)
        {
            return;
        }

        CardData cardData = Data.Cards.GetCardData(type);
        // The rarity asset's name is parsed as a RarityType, and its numeric value indexes the
        // five labels, so the enum order must match the array. Enum.Parse throws on a name that is
        // not in the enum.
        int rarity = (int)System.Enum.Parse(typeof(RarityType), cardData.Rarity.name);

        string[] textValues = new string[]
        {
            "普通",
            "不常见",
            "罕见",
            "史诗",
            "传奇",
        };

        label.text = textValues[rarity];
        label.color = cardData.Rarity.gradientColorTop;
    }
}

/*
 * Shows a card's level as text and, when the card belongs to a shell, works that level out from
 * the shell's level. The card-level OnLevel writes the text, and the shell-level OnLevel writes a
 * derived value into the card's Level component.
 */
using Entitas.CodeGeneration.Attributes;
using TMPro;
using UnityEngine;

public class CardLevelBehaviour : MonoBehaviour, IEventListener, ICardLevelListener, IShellLevelListener
{
    [SerializeField]
    private TextMeshProUGUI cardLevel;

    protected CardEntity cardEntity;

    public virtual void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        cardEntity.AddCardLevelListener(this);

        if (cardEntity.hasShellHandler)
        {
            cardEntity.shellHandler.handler.AddShellLevelListener(this);
        }
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveCardLevelListener(this);

        if (cardEntity.hasShellHandler)
        {
            cardEntity.shellHandler.handler.RemoveShellLevelListener(this);
        }
    }

    public void OnLevel(CardEntity entity, int level)
    {
        cardLevel.text = $"lvl {level}";
    }

    public void OnLevel(ShellEntity entity, int value)
    {
        Shell shell = entity.shell.value;
        System.Collections.Generic.List<CardType> abilities = shell.abilities;
        int index = abilities.IndexOf(cardEntity.card.type);
        CardData cardData = Data.Cards.GetCardData(cardEntity.card.type);

        // Shell levels are split between alternating abilities: at an even ability index the card
        // gets ceil((value+1)/2), at an odd index the rest. Example: value 4 gives 3 and 2, and
        // value 5 gives 3 and 3. A card missing from the list has index -1, which C# treats as
        // odd.
        int level = Mathf.CeilToInt((value + 1) / 2f);
        level = index % 2 == 0 ? level : (value + 1 - level);
        // The result is kept between 0 and the card's MaxLevel.
        level = Mathf.Clamp(level, 0, cardData.MaxLevel);
        
        cardEntity.ReplaceLevel(level);
    }
}

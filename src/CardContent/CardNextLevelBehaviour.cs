/*
 * Shows, next to a card in a shell, the level the card would reach after one more shell level,
 * with an arrow. Both are shown only when that level differs from the current one and the player's
 * gears cover the upgrade cost. Each shell level change also rewrites the card's Level with the
 * alternating split used for ability levels.
 */
using Entitas.CodeGeneration.Attributes;
using TMPro;
using UnityEngine;

public class CardNextLevelBehaviour : MonoBehaviour, IEventListener, IShellLevelListener
{
    [SerializeField]
    private TextMeshProUGUI nextLevel;
    [SerializeField]
    private GameObject arrow;

    private CardEntity cardEntity;
    private ShellEntity shellListener;

    public void CreateListeners(Entitas.IEntity entity)
    {
        cardEntity = (CardEntity)entity;
        shellListener = cardEntity.uiHandler.handler.shellHandler.handler;
        shellListener.AddShellLevelListener(this);
        OnLevel(shellListener, shellListener.level.value);
    }

    public void DestroyListeners()
    {
        shellListener.RemoveShellLevelListener(this);
    }

    public void OnLevel(ShellEntity entity, int value)
    {
        Shell shell = entity.shell.value;
        System.Collections.Generic.List<CardType> abilities = shell.abilities;
        int index = abilities.IndexOf(cardEntity.card.type);
        CardData cardData = Data.Cards.GetCardData(cardEntity.card.type);

        // Example: value 4 gives ceil(5/2)=3 at an even index and 5-3=2 at an odd index. Both
        // results are clamped to MaxLevel.
        int level = Mathf.CeilToInt((value + 1) / 2f);
        level = index % 2 == 0 ? level : (value + 1 - level);
        level = Mathf.Clamp(level, 0, cardData.MaxLevel);

        cardEntity.ReplaceLevel(level);

        // The split is repeated for value+1. At an even index, 4 to 5 stays at 3, so no arrow
        // shows. At an odd index, 2 becomes 3.
        int nextValue = value + 1;
        int newLevel = Mathf.CeilToInt((nextValue + 1) / 2f);
        newLevel = index % 2 == 0 ? newLevel : (nextValue + 1 - newLevel);
        newLevel = Mathf.Clamp(newLevel, 0, cardData.MaxLevel);
        nextLevel.text = newLevel.ToString();

        ShellsUpgradeData upgradeData = Data.Shells.Upgrade;
        RarityType rarity = shell.rarityType;

        bool isSet;
        System.Collections.Generic.List<int> upgradeValues = upgradeData.upgradeValues[rarity];
        // The cost is read at index value-1 of the rarity's list; past the end of the list the
        // indicator stays hidden.
        if (value - 1 < upgradeValues.Count)
        {
            int upgradeValue = upgradeValues[value - 1];
            isSet = (newLevel != level) && (upgradeValue <= Contexts.sharedInstance.meta.gearsEntity.integer.value);
        }
        else
        {
            isSet = false;
        }

        nextLevel.gameObject.SetActive(isSet);
        arrow.SetActive(isSet);
    }
}

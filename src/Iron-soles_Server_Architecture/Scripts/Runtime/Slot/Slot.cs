/*
 * A slot holds one shell and a list of equipped card types. Levels for those cards are filled in
 * at runtime by SetAbilitiesLevel and are not serialized, so SetAbilitiesLevel must run before
 * EnumerateAbilities or GetAbilityLevel.
 */
using System.Collections.Generic;
using System;
using System.Linq;

[Serializable]
public class Slot
{
    public delegate int AbilityLevelDelegate(CardType cardType);

    public Shell shell;
    public List<CardType> abilities;

    [NonSerialized]
    private Dictionary<CardType, int> abilitiesLevel;

    public void SetAbilitiesLevel(AbilityLevelDelegate levelsDelegate)
    {
        abilitiesLevel = new Dictionary<CardType, int>();

        // Only abilities that match a CardType value other than None get a level; a duplicate in
        // abilities writes the same key again.
        var allCardTypes = Enum.GetValues(typeof(CardType)).Cast<CardType>().Where(type => type != CardType.None);

        foreach (var inventoryCardType in abilities)
        {
            foreach (var cardType in allCardTypes)
            {
                if (inventoryCardType == cardType)
                {
                    abilitiesLevel[cardType] = levelsDelegate(cardType);
                }
            }
        }
    }

    public void EnumerateAbilities(Action<CardType, int> enumerator)
    {
        foreach(var cardType in abilitiesLevel)
        {
            enumerator(cardType.Key, cardType.Value);
        }
    }

    public int GetAbilityLevel(CardType cardType)
    {
        var level = 0;
        // A card type with no recorded level reports 0.
        level = abilitiesLevel.TryGetValue(cardType, out level) ? level : 0;
        return level;
    }
}

/*
 * Builds chest rewards for a league. The league's content is chosen first. Each currency and each
 * card rarity then rolls a quantity, and each shell rarity generates that many cars. Zero rolls,
 * and rarities with no unlocked card, add nothing.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

// A chest giver; its asset name is the id that callers pass around (chestGiverID, bossChestGiverId...).
[CreateAssetMenu(menuName = "Data/Chests/Chest Giver Data", fileName = "Chest Giver Data")]
public sealed class ChestGiverData : SerializedScriptableObject
{
    /// <summary>
    /// Inclusive range: Unity's integer Random.Range excludes its max, hence max + 1, so min 2 and
    /// max 4 rolls 2, 3 or 4.
    /// </summary>
    public class Amount
    {
        public int min;
        public int max;

        public int Roll()
        {
            return Random.Range(min, max + 1);
        }
    }

    public class ChestContent
    {
        public ChestType chestType;
        public Dictionary<CurrencyType, Amount> currencies;
        // Cards of one random unlocked card of each rarity.
        public Dictionary<RarityType, Amount> cards;
        // Number of cars of each rarity.
        public Dictionary<RarityType, int> shells;
    }

    public ChestType chestType;
    // Content by league (1-based); a league without an entry takes the nearest lower one.
    public Dictionary<int, ChestContent> leaguesChestContents;

    public ChestType ChestTypeByCurrentLeague
    {
        // Reads the league from the shared RankService instance on every access.
        get { return GetContent(Services.sharedInstance.RankService.GetCurrentLeague()).chestType; }
    }

    public List<BaseRewardCardResult> GetResultCards(int league)
    {
        ChestContent content = GetContent(league);
        var results = new List<BaseRewardCardResult>();

        foreach (var currency in content.currencies)
        {
            int quantity = currency.Value.Roll();
            if (quantity > 0)
                results.Add(new MoneyRewardCardResult { currencyType = currency.Key, quantity = quantity });
        }

        foreach (var cards in content.cards)
        {
            // Candidates are cards of this rarity that are unlocked by the boss; one is picked at
            // random and gets the whole rolled quantity.
            List<CardData> available = Data.Cards.cards.FindAll(c => c.cardRarityType == cards.Key && c.IsUnlockedByBoss);
            int quantity = cards.Value.Roll();
            if (available.Count > 0 && quantity > 0)
                results.Add(new AbilityRewardCardResult { abilityType = available[Random.Range(0, available.Count)].type, quantity = quantity });
        }

        foreach (var shells in content.shells)
        {
            // Each car is a separate result with quantity 1; a count of 0 adds none.
            for (int i = 0; i < shells.Value; i++)
                results.Add(new ShellRewardCardResult { shell = Data.Shells.Generation.GenerateShellWithRarity(shells.Key), quantity = 1 });
        }

        return results;
    }

    private ChestContent GetContent(int league)
    {
        // Picks the largest key not above the league, else the smallest key: keys 1, 3 and 5 give
        // 3 for league 4 and 1 for league 0.
        int nearest = int.MinValue;
        int lowest = int.MaxValue;
        foreach (int key in leaguesChestContents.Keys)
        {
            if (key <= league && key > nearest)
                nearest = key;
            if (key < lowest)
                lowest = key;
        }
        // An empty dictionary leaves lowest at int.MaxValue, and the lookup then throws
        // KeyNotFoundException.
        return leaguesChestContents[nearest != int.MinValue ? nearest : lowest];
    }
}

/*
 * Builds random shells from weighted tables, drawing car type, rarity, level and two abilities
 * through ProbabilityCalculator. The car and card tables are first filtered to entries whose
 * config reports IsUnlockedByBoss, so only those options can be drawn. The level table is chosen
 * from generationInfos by the rank service's current league. Each shell gets a fresh GUID as its
 * id, which storage lookups and prefs keys later use to identify it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "Shell Generation Data", menuName = "Data/Shells/Shell Generation Data")]
public sealed class ShellGenerationData : SerializedScriptableObject
{
    /// <summary>
    /// Same prefix that Shell.IsNew uses for its prefs key.
    /// </summary>
    public const string NEW_PREFIX = "new_shell_";

    [SerializeField]
    private LeagueShellGenerationInfo[] generationInfos;
    [SerializeField]
    private SortedList<CarType, int> carWeights;
    [SerializeField]
    private SortedList<RarityType, int> rarityWeights;
    [SerializeField]
    private SortedList<RarityType, SortedList<RarityType, int>> cardRarityWeights;
    [SerializeField]
    private SortedList<CardType, int> cardWeights;

    public Shell GenerateShell()
    {
        var shell = new Shell();

        shell.id = System.Guid.NewGuid().ToString();
        
        shell.carType = GenerateCarType();

        shell.rarityType = GenerateRarityType();

        // The current league is treated as 1-based: league 1 reads generationInfos[0], so the
        // array needs one entry per league.
        shell.level = generationInfos[Services.sharedInstance.RankService.GetCurrentLeague() - 1].GenerateShellLevel();
        
        shell.abilities = GenerateCards(shell.rarityType);
        
        return shell;
    }
    
    /// <summary>
    /// Same as GenerateShell except that the caller supplies the rarity; ability rarities are still
    /// drawn from that rarity's weight row.
    /// </summary>
    public Shell GenerateShellWithRarity(RarityType rarity)
    {
        var shell = new Shell();

        shell.id = System.Guid.NewGuid().ToString();
        
        shell.carType = GenerateCarType();

        shell.rarityType = rarity;

        shell.level = generationInfos[Services.sharedInstance.RankService.GetCurrentLeague() - 1].GenerateShellLevel();
        
        shell.abilities = GenerateCards(shell.rarityType);
        
        return shell;
    }

    private CarType GenerateCarType()
    {
        var generationWeight = new SortedList<CarType, int>();
        // Builds a fresh weight list on each call and keeps only unlocked cars, so a locked car is
        // never returned.
        foreach (var weights in carWeights)
        {
            var carConfig = Data.Cars.GetCarData(weights.Key);
            if (carConfig.IsUnlockedByBoss)
            {
                generationWeight.Add(weights.Key, weights.Value);
            }
        }
        // The filtered list keeps Keys and Values in the same order, so the picked index
        // identifies the car.
        var index = ProbabilityCalculator.GetChoiceIndexWithWeights(generationWeight.Values);
        return generationWeight.Keys[index];
    }
    
    private RarityType GenerateRarityType()
    {
        var index = ProbabilityCalculator.GetChoiceIndexWithWeights(rarityWeights.Values);
        return rarityWeights.Keys[index];
    }
    
    private List<CardType> GenerateCards(RarityType rarity)
    {
        var availableCardWeights = GenerateAvailableCardWeights(); //Rarity : <Card : Weight>
        // Row of card-rarity weights for the shell's rarity; the next step keeps only the card
        // rarities that currently have at least one unlocked card.
        var generationCardWeight = cardRarityWeights[rarity]; //Card rarity : Weight

        generationCardWeight = new SortedList<RarityType, int>(generationCardWeight.Where(r => availableCardWeights.ContainsKey(r.Key))
            .ToDictionary(r => r.Key, r => r.Value));
        var abilityList = new List<CardType>();
        // Draws a card rarity first, then a card within that rarity. A drawn card is removed from
        // its pool, so the two abilities differ. A rarity whose pool becomes empty is dropped from
        // the rarity weights and cannot be picked again. A CardType.None draw is discarded and the
        // loop draws again.
        while (abilityList.Count < 2)
        {
            var abilityWeightIndex = ProbabilityCalculator.GetChoiceIndexWithWeights(generationCardWeight.Values);
            RarityType abilityRarity = generationCardWeight.Keys[abilityWeightIndex];
            
            abilityWeightIndex = ProbabilityCalculator.GetChoiceIndexWithWeights(availableCardWeights[abilityRarity].Values);
            CardType ability = availableCardWeights[abilityRarity].Keys[abilityWeightIndex];
            if (ability != CardType.None)
            {
                abilityList.Add(ability);
                availableCardWeights[abilityRarity].Remove(ability);
                if (availableCardWeights[abilityRarity].Count == 0)
                {
                    generationCardWeight.Remove(abilityRarity);
                }
            }
        }

        return abilityList;
    }

    /// <summary>
    /// Groups unlocked cards by their configured rarity. The result maps each rarity to its cards
    /// and their weights, and a rarity with no unlocked card gets no entry.
    /// </summary>
    private SortedList<RarityType, SortedList<CardType, int>> GenerateAvailableCardWeights()
    {
        var sortedList = new SortedList<RarityType, SortedList<CardType, int>>();
        //CardType : Weight
        foreach (var card in cardWeights)
        {
            var cardConfig = Data.Cards.GetCardData(card.Key);
            if (cardConfig.IsUnlockedByBoss)
            {
                if (sortedList.ContainsKey(cardConfig.cardRarityType))
                {
                    sortedList[cardConfig.cardRarityType].Add(card.Key, card.Value);
                    continue;
                }
                else 
                {
                    var internalSortedList = new SortedList<CardType, int>();
                    internalSortedList.Add(card.Key, card.Value);
                    sortedList.Add(cardConfig.cardRarityType, internalSortedList);
                }
            }
        }
        return sortedList;
    }
}

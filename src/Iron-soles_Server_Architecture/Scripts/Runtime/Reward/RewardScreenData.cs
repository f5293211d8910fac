/*
 * Asset configuring the reward screen: RewardShirts per rarity for abilities and for shells, one
 * RewardShirts set for money rewards, per-rarity rotations for shell cards, and appear settings
 * for each of the three card kinds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "ChestScreenData", menuName = "Data/Chest Screen Data/Chest Screen Data")]
public class RewardScreenData : SerializedScriptableObject
{
    public Dictionary<RarityType, RewardShirts>    abilityShirts;
    public Dictionary<RarityType, RewardShirts> 	shellShirts;
    public RewardShirts                             moneyRewardShirts;
    
    #region RARITY ROTATION
    
    [Space]
    [Header("ShellRarityRotations")]
    public Dictionary<RarityType, RewardRotation> cardShellRotations;

    #endregion

    #region APPEAR CARD SETTINGS
    
    [PropertySpace(SpaceBefore = 5f)]
    public RewardAppearSettings   moneyCardSettings;
    
    [Space]
    public RewardAppearSettings   abilityCardSettings;

    [Space]
    public RewardAppearSettings   shellCardSettings;
    #endregion
    
    
    /// <summary>
    /// Chooses the ability or shell dictionary by isAbility and throws when the rarity has no
    /// entry, so each rarity used needs an entry in the dictionary it is requested from. The money
    /// set is not reached through this method.
    /// </summary>
    public RewardShirts GetShirts(RarityType rarityType, bool isAbility)
    {
        if (isAbility)
        {
            if (!abilityShirts.ContainsKey(rarityType))
            {
                throw new System.Exception("[RewardScreenData] Not found ability shirts by rarity!");
            }
            return abilityShirts[rarityType];
        }

        if (!shellShirts.ContainsKey(rarityType))
        {
            throw new System.Exception("[RewardScreenData] Not found shell shirts by rarity!");
        }
        
        return shellShirts[rarityType];
    }
}

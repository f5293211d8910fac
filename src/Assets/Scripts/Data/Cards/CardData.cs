/*
 * Defines one collectible card. Its static settings live in the asset, while its progress is read
 * and written through PrefsService under keys built from id: level, copies owned, the new flag and
 * the boss unlock. IncreaseQuantity adds copies, and the first copy given to a locked card raises
 * it to level 1. TryUpgrade spends the copies required at the current level to raise the level by
 * one, up to MaxLevel. The upgrade list has one entry per step, so MaxLevel is its count plus one.
 */
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using System;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Card/Card Data", fileName = "card_id")]
public sealed class CardData : SerializedScriptableObject
{
    const string LevelPrefix    = "level_";
    const string NewPrefix      = "new_";
    const string QuantityPrefix = "quantity_";

    public CardType type;

    public string id;
    public string name;
    [TextArea] public string description;

    [Space, EnumToggleButtons] public EmitterType emitterType;
    public EmitterType[] additionalEmitters;

    [EnumToggleButtons] public RarityType cardRarityType;
    [EnumToggleButtons] public CarClassType classType;

    [TabGroup("Card", "General"), HideLabel] public CardGeneralInfo General;
    [TabGroup("Card", "Visual" ), HideLabel] public CardVisualInfo Visual;

    [SerializeField, TabGroup("Card", "Upgrade")]
    private List<CardUpgradeInfo> quantities;

    [SerializeField] public bool isUnlockedByDefault;
    [SerializeField, HideIf(nameof(isUnlockedByDefault))] public int bossLevelForUnlock;

    public RarityData Rarity
    {
        get { return Data.Rarities.GetRarityData(cardRarityType); }
    }
    public int Level
    {
        // A missing key defaults to 1 for cards unlocked by default and to 0 otherwise; the setter
        // clamps to 0..MaxLevel.
        get { return Services.sharedInstance.PrefsService.GetInt(LevelPrefix + id, isUnlockedByDefault ? 1 : 0); }
        private set { Services.sharedInstance.PrefsService.SetInt(LevelPrefix + id, Mathf.Clamp(value, 0, MaxLevel)); }
    }
    public int MaxLevel
    {
        // Each upgrade entry is one step between levels, so three entries give levels 1 to 4.
        get { return quantities.Count + 1; }
    }
    public int Quantity
    {
        get { return Services.sharedInstance.PrefsService.GetInt(QuantityPrefix + id, 0); }
        private set 
        {
            // Quantity still holds the old value here. A locked card with no copies is unlocked by
            // the first positive amount: level 0 with 0 copies, adding 3, gives level 1 and 3
            // copies.
            if (Level == 0 && Quantity == 0 && value > 0)
                Level += 1;

            Services.sharedInstance.PrefsService.SetInt(QuantityPrefix + id, Mathf.Clamp(value, 0, int.MaxValue)); 
        }
    }
    public int LevelQuantity
    {
        // Level - 1 is clamped into the list. Levels 0 and 1 both read entry 0, and at MaxLevel
        // the last entry is read again.
        get { return quantities[Mathf.Clamp(Level - 1, 0, quantities.Count - 1)].quantity; }
    }
    public int LevelPrice
    {
        get { return quantities[Mathf.Clamp(Level - 1, 0, quantities.Count - 1)].coinsForUpgrade; }
    }
    public bool IsNew
    {
        get 
        {
            // The stored flag defaults to true only for cards absent from both the default slot's
            // abilities and its shell's abilities.
            var isActiveSlotCard = !Data.Shells.Storage.defaultSlot.abilities.Contains(type) 
                && !Data.Shells.Storage.defaultSlot.shell.abilities.Contains(type);
            return Services.sharedInstance.PrefsService.GetBool(NewPrefix + id, isActiveSlotCard); 
        }
        set 
        {
            Services.sharedInstance.PrefsService.SetBool(NewPrefix + id, value);
        }
    }
    public bool IsUnlockedByBoss
    {
        // Defaults to true when the card is unlocked by default or its bossLevelForUnlock is 0.
        get { return Services.sharedInstance.PrefsService.GetBool($"unlocked_by_boss_{id}", isUnlockedByDefault || bossLevelForUnlock == 0); }
        set { Services.sharedInstance.PrefsService.SetBool($"unlocked_by_boss_{id}", value); }
    }
    public bool IsUnlocked
    {
        // Only the stored level decides this; IsUnlockedByBoss is not consulted.
        get { return Level > 0; }
    }

    private void OnEnable()
    {
    }

    public void IncreaseQuantity(int amount = 1)
    {
        Quantity += amount;
    }
    public void TryUpgrade(Action onSuccess = null)
    {
        if (Quantity >= LevelQuantity && Level < MaxLevel)
        {
            // Copies are spent before Level changes, so the cost read here is the current level's,
            // not the next one's.
            Quantity -= LevelQuantity;
            Level += 1;
            onSuccess?.Invoke();
        }
    }

    public HashSet<EmitterType> GetAllEmittersType()
    {
        // The set drops repeats, so emitterType A with additional emitters A and B yields {A, B}.
        var emitters = new HashSet<EmitterType> { emitterType};
        emitters.AddRange(additionalEmitters);
        return emitters;
    }
}

[Serializable]
public class CardGeneralInfo
{
    public float energy;
    public float delay;
}

[Serializable]
public class CardUpgradeInfo
{
    public int quantity;
    public int coinsForUpgrade;
}

[Serializable]
public class CardVisualInfo
{
    [PreviewField, AssetList(Path = "Textures/GUI/Icons/Cards")] public Sprite icon;
}

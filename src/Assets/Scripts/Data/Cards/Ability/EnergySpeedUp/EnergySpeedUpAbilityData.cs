/*
 * Keeps per-level settings for the energy speed-up ability and builds Duration, Cooldown and
 * EnergyBoost feature rows in that order. The rows are added once the base class has cleared
 * featureInfos. Each row has one value per card level, and GetInfo returns the entry for a 1-based
 * level.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Ability/Energy Speed Up Data", fileName = "energy_speed_up")]
public class EnergySpeedUpAbilityData : CardAbilityData
{
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)] 
    private List<EnergySpeedUpAbilityInfo> infos;

    /// <summary>
    /// Level 2 returns infos[1]; level 0, or a level past the end of the list, throws.
    /// </summary>
    public EnergySpeedUpAbilityInfo GetInfo(int level)
    {
        return infos[level - 1];
    }

    protected override void TryLoadAbilities()
    {
        base.TryLoadAbilities();
        TryLoadInfoAssets(infos);
    }
    protected override void TryLoadFeatures()
    {
        // Calling base first empties the list before these three rows are appended.
        base.TryLoadFeatures();
        LoadDuration();
        LoadCooldown();
        LoadEnergyBoost();
    }

    //
    // Private
    //
    private void LoadDuration()
    {
        // data must already reference the card, because MaxLevel decides how many infos are read.
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = infos[i].duration
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Duration,
            values = values
        };
        featureInfos.Add(info);
    }
    private void LoadCooldown()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = infos[i].cooldown
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Cooldown,
            values = values
        };
        featureInfos.Add(info);
    }
    private void LoadEnergyBoost()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            // EnergyBoost reports energyCount unchanged, with no percentage scaling.
            var value = new CardFeatureValue
            {
                value = infos[i].energyCount
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.EnergyBoost,
            values = values
        };
        featureInfos.Add(info);
    }
}

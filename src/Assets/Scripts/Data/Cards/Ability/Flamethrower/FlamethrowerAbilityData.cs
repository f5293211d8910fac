/*
 * Holds the flamethrower ability's per-level settings and builds Duration, DamagePerSecond, Range
 * and Cooldown rows, in that order, after the base class has emptied featureInfos. Each row gets
 * one value per level from 1 to data.MaxLevel. GetInfo returns the settings for a 1-based level.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Ability/Flamethrower Data", fileName = "flamethrower")]
public class FlamethrowerAbilityData : CardAbilityData
{
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)] 
    private List<FlamethrowerAbilityInfo> infos;

    /// <summary>
    /// Indexes with level - 1, so valid levels are 1 to infos.Count.
    /// </summary>
    public FlamethrowerAbilityInfo GetInfo(int level)
    {
        return infos[level - 1];
    }

    //
    // Protected
    //
    protected override void TryLoadAbilities()
    {
        base.TryLoadAbilities();
        TryLoadInfoAssets(infos);
    }
    protected override void TryLoadFeatures()
    {
        // The base call clears featureInfos, so it stays ahead of the four Load calls.
        base.TryLoadFeatures();
        LoadDuration();
        LoadDamagePerSecond();
        LoadRange();
        LoadCooldown();
    }

    //
    // Private
    //
    private void LoadDuration()
    {
        var values = new List<CardFeatureValue>();
        // Needs at least MaxLevel infos, otherwise infos[i] throws.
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
    private void LoadDamagePerSecond()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            // The damage field is reported directly as the per-second value, with no division by
            // duration as in the drone ability.
            var value = new CardFeatureValue
            {
                value = infos[i].damage
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.DamagePerSecond,
            values = values
        };
        featureInfos.Add(info);
    }
    private void LoadRange()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            // The Range row reports maximumFireDistance.
            var value = new CardFeatureValue
            {
                value = infos[i].maximumFireDistance
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Range,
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
}

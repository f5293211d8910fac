/*
 * Holds the absorbing shield ability's per-level settings and turns them into feature rows for the
 * card. GetInfo maps a 1-based card level onto the infos list, so level 1 reads infos[0].
 * TryLoadFeatures lets the base class clear featureInfos first, then appends Duration, Armor and
 * Cooldown rows in that order. Each row holds one value per level from 1 to data.MaxLevel.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Ability/Absorbing Shield Data", fileName = "absorbing_shield")]
public class AbsorbingShieldAbilityData : CardAbilityData
{
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)] 
    private List<AbsorbingShieldAbilityInfo> infos;

    /// <summary>
    /// Level 0, or a level above infos.Count, throws ArgumentOutOfRangeException from the list
    /// indexer.
    /// </summary>
    public AbsorbingShieldAbilityInfo GetInfo(int level)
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
        base.TryLoadFeatures();
        LoadDuration();
        LoadArmor();
        LoadCooldown();
    }

    //
    // Private
    //
    private void LoadDuration()
    {
        var values = new List<CardFeatureValue>();
        // Reads infos[0] through infos[MaxLevel - 1], so infos needs at least MaxLevel entries. A
        // card with four upgrade steps has MaxLevel 5, so five infos are read.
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
    private void LoadArmor()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            // The Armor row is filled from absorbingAmount.
            var value = new CardFeatureValue
            {
                value = infos[i].absorbingAmount
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Armor,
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

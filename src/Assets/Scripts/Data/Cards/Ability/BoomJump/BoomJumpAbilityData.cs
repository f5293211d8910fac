/*
 * Holds the boom jump ability's per-level settings and builds Cooldown, SelfDamage and Range
 * feature rows, in that order, after the base class clears featureInfos. Each row lists one value
 * per level from 1 to data.MaxLevel. GetInfo returns the settings for a 1-based level.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Ability/Boom Jump Data", fileName = "boom_jump")]
public class BoomJumpAbilityData : CardAbilityData
{
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<BoomJumpAbilityInfo> infos;

    /// <summary>
    /// Level 1 maps to infos[0]; levels outside 1..infos.Count throw.
    /// </summary>
    public BoomJumpAbilityInfo GetInfo(int level)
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
        base.TryLoadFeatures();
        LoadCooldown();
        LoadDamage();
        LoadRange();
    }

    //
    // Private
    //
    private void LoadCooldown()
    {
        // infos needs at least MaxLevel entries, otherwise the index throws.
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
    /// <summary>
    /// Produces the row typed SelfDamage, taking its values from selfDamageRatio.
    /// </summary>
    private void LoadDamage()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            // The ratio becomes a percentage, so a selfDamageRatio of 0.15 yields 15.
            var value = new CardFeatureValue
            {
                value = infos[i].selfDamageRatio * 100f
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.SelfDamage,
            values = values
        };
        featureInfos.Add(info);
    }
    private void LoadRange()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = infos[i].range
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
}

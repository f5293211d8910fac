/*
 * Keeps the absorbing turbo ability's per-level settings and builds its feature rows from them.
 * After the base class empties featureInfos, TryLoadFeatures appends Duration, Cooldown,
 * Acceleration and DamageRedirect rows in that order. Each row holds one value per level up to
 * data.MaxLevel, so data must already point at the card before the call. GetInfo returns the entry
 * for a 1-based level.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Ability/Absorbing Turbo Data", fileName = "absorbing_turbo")]
public class AbsorbingTurboAbilityData : CardAbilityData
{
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)] 
    private List<AbsorbingTurboAbilityInfo> infos;

    /// <summary>
    /// Levels start at 1, so level 3 returns infos[2]. Level 0 is out of range and throws.
    /// </summary>
    public AbsorbingTurboAbilityInfo GetInfo(int level)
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
        // Calling base first clears featureInfos, so a repeated load replaces the rows instead of
        // adding a second set.
        base.TryLoadFeatures();
        LoadDuration();
        LoadCooldown();
        LoadAcceleration();
        LoadDamageRedirect();
    }

    //
    // Private
    //
    private void LoadDuration()
    {
        var values = new List<CardFeatureValue>();
        // Reads one info per level, so infos must hold at least MaxLevel entries.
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
    private void LoadAcceleration()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = infos[i].acceleration
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Acceleration,
            values = values
        };
        featureInfos.Add(info);
    }
    private void LoadDamageRedirect()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            // The multiplier is stored as a fraction and reported as a percentage, so 0.3 becomes
            // 30.
            var value = new CardFeatureValue
            {
                value = infos[i].damageMultiplier * 100f
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.DamageRedirect,
            values = values
        };
        featureInfos.Add(info);
    }
}

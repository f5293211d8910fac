/*
 * Stores the atomic rocket ability's per-level settings and derives three feature rows from them:
 * Damage, Cooldown and Range. They are appended in that order after the base class clears
 * featureInfos. Each row reads infos by zero-based index, one value per card level, while GetInfo
 * takes a 1-based level and subtracts one.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Ability/Atomic Rocket Data", fileName = "atomic_rocket")]
public class AtomicRocketAbilityData : CardAbilityData
{
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)] 
    private List<AtomicRocketAbilityInfo> infos;

    /// <summary>
    /// Valid levels run from 1 to infos.Count; any other level throws from the list indexer.
    /// </summary>
    public AtomicRocketAbilityInfo GetInfo(int level)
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
        LoadDamage();
        LoadCooldown();
        LoadRange();
    }

    //
    // Private
    //
    private void LoadDamage()
    {
        var values = new List<CardFeatureValue>();
        // Loops over data.MaxLevel, not infos.Count. Infos beyond the card's maximum level are
        // ignored, and too few infos throw.
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = infos[i].damage
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Damage,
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
    private void LoadRange()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            // The Range row reports radiusDamage.
            var value = new CardFeatureValue
            {
                value = infos[i].radiusDamage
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

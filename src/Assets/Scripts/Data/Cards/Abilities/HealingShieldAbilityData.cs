/*
 * Converts per-level Healing Shield settings into card feature rows and offers direct lookup by
 * level. After the base TryLoadFeatures step, entries for Duration, Cooldown, Armor and
 * DamageRedirect are appended to featureInfos in that order. Each entry holds one value for every
 * level up to data.MaxLevel, read from the matching element of infos. The list therefore needs at
 * least MaxLevel elements.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "healing_shield", menuName = "Data/Cards/Ability/Healing Shield Data")]
public sealed class HealingShieldAbilityData : CardAbilityData {
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<HealingShieldAbilityInfo> infos;

    /// <summary>
    /// Level is 1-based, so level 1 reads infos[0]. Level 0 throws ArgumentOutOfRangeException.
    /// </summary>
    public HealingShieldAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

    protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        TryLoadInfoAssets<HealingShieldAbilityInfo>(infos);
    }

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();

        LoadDuration();
        LoadCooldown();
        LoadArmor();
        LoadDamageRedirect();
    }

    void LoadDuration () {
        var values = new List<CardFeatureValue>();
        
        // The loop index is the zero-based level. With MaxLevel 3 it reads infos[0], infos[1] and
        // infos[2].
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].duration
            };
            
            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Duration,
            values = values
        };
        featureInfos.Add(info);
    }

    void LoadCooldown () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].cooldown
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Cooldown,
            values = values
        };
        featureInfos.Add(info);
    }

    /// <summary>
    /// The Armor row takes absorbingAmount from each level's info.
    /// </summary>
    void LoadArmor () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].absorbingAmount
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Armor,
            values = values
        };
        featureInfos.Add(info);
    }

    /// <summary>
    /// Unlike the other rows, this value is scaled rather than copied.
    /// </summary>
    void LoadDamageRedirect () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            // The multiplier is scaled by 100, so a damageMultiplier of 0.25 is stored as 25 and
            // 0.5 as 50.
            var value = new CardFeatureValue() {
                value = infos[level].damageMultiplier * 100
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.DamageRedirect,
            values = values
        };
        featureInfos.Add(info);
    }
}

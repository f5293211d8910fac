/*
 * Keeps Regeneration settings per card level and exposes them both by direct lookup and as feature
 * rows. TryLoadFeatures calls the base version first. It then appends Duration, Repair, Slowdown
 * and Cooldown entries to the inherited featureInfos list. Each row has one value per level from 1
 * to data.MaxLevel, taken from infos at the zero-based index. A list shorter than MaxLevel makes
 * the loops throw.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "regeneration", menuName = "Data/Cards/Ability/Regeneration Data")]
public class RegenerationAbilityData : CardAbilityData {
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<RegenerationAbilityInfo> infos;
    
    /// <summary>
    /// Level is 1-based: level 1 returns infos[0], and level 0 throws.
    /// </summary>
    public RegenerationAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

	protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        TryLoadInfoAssets<RegenerationAbilityInfo>(infos);
	}

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();
        
        LoadDuration();
        LoadRepair();
        LoadSlowdown();
        LoadCooldown();
    }

    void LoadDuration () {
        var values = new List<CardFeatureValue>();
        
        // With MaxLevel 2 this reads infos[0] and infos[1], giving a two-value row.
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

    /// <summary>
    /// The Repair row is filled from regenerationSpeed.
    /// </summary>
    void LoadRepair () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].regenerationSpeed
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Repair,
            values = values
        };
        featureInfos.Add(info);
    }

    /// <summary>
    /// The Slowdown row copies slowdown per level.
    /// </summary>
    void LoadSlowdown () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].slowdown
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Slowdown,
            values = values
        };
        featureInfos.Add(info);
    }

    /// <summary>
    /// Cooldown is appended last, after the other three rows.
    /// </summary>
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
}

/*
 * Keeps Roll settings per card level. GetInfo looks up a level counted from 1. TryLoadFeatures
 * adds a Duration row and then a Cooldown row to featureInfos after the base step.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "roll", menuName = "Data/Cards/Ability/Roll Data")]
public sealed class RollAbilityData : CardAbilityData {
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<RollAbilityInfo> infos;

    /// <summary>
    /// Level 1 reads infos[0], and level 0 throws ArgumentOutOfRangeException.
    /// </summary>
    public RollAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

    protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        TryLoadInfoAssets<RollAbilityInfo>(infos);
    }

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();
        
        LoadDuration();
        LoadCooldown();
    }

    void LoadDuration () {
        var values = new List<CardFeatureValue>();
        
        // One value per level, from infos[0] to infos[data.MaxLevel-1].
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
    /// Added after Duration, so Cooldown is this card's last row.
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

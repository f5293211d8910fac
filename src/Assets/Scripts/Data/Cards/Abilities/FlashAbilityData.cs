/*
 * Holds one Flash info per card level and turns those infos into per-level feature rows for the
 * card. GetInfo looks up a level, counting from 1. TryLoadFeatures runs the base step first. It
 * then appends Acceleration, Range and Cooldown entries, in that order, to the inherited
 * featureInfos list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "flash", menuName = "Data/Cards/Ability/Flash Data")]
public class FlashAbilityData : CardAbilityData {
    /// <summary>
    /// Level 1 sits at index 0. Odin draws each entry's editor inline in the inspector.
    /// </summary>
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<FlashAbilityInfo> infos;
    
    /// <summary>
    /// Level is 1-based, so GetInfo(1) returns infos[0]. Level 0, or a level above the list's
    /// count, makes the List indexer throw ArgumentOutOfRangeException.
    /// </summary>
    public FlashAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

    protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        TryLoadInfoAssets<FlashAbilityInfo>(infos);
    }

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();

        LoadAcceleration();
        LoadRange();
        LoadCooldown();
    }

    void LoadAcceleration () {
        var values = new List<CardFeatureValue>();

        // Reads infos[0] up to infos[data.MaxLevel-1]. With MaxLevel 3 this gives three values,
        // one per level. The list must hold at least MaxLevel entries or the indexer throws.
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].acceleration
            };
            
            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Acceleration,
            values = values
        };
        featureInfos.Add(info);
    }

    void LoadRange () {
        var values = new List<CardFeatureValue>();

        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].range
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Range,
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
}

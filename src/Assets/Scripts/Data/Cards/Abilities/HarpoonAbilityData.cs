/*
 * Keeps Harpoon settings per card level and builds the card's feature rows from them. GetInfo
 * takes a level counted from 1. TryLoadFeatures runs the base step first, then appends four
 * entries to the inherited featureInfos list in order: Duration, Range, Cooldown, Acceleration.
 * Each Load method walks indices 0 to data.MaxLevel-1 of infos, so the list must be at least that
 * long.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "harpoon", menuName = "Data/Cards/Ability/Harpoon Data")]
public sealed class HarpoonAbilityData : CardAbilityData {
    /// <summary>
    /// Index 0 is level 1. Odin shows each referenced info's editor inline.
    /// </summary>
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<HarpoonAbilityInfo> infos;

    /// <summary>
    /// Subtracts one from the 1-based level. Level 3 reads infos[2], and level 0 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public HarpoonAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

    protected override void TryLoadAbilities () {
        base.TryLoadAbilities();

        TryLoadInfoAssets<HarpoonAbilityInfo>(infos);
    }

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();
        
        LoadDuration();
        LoadRange();
        LoadCooldown();
        LoadAcceleration();
    }

    void LoadDuration () {
        var values = new List<CardFeatureValue>();
        
        // One value per level, in level order. MaxLevel 4 yields four values from infos[0] to
        // infos[3].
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
    /// The Range row is filled from fireDistance.
    /// </summary>
    void LoadRange () {
        var values = new List<CardFeatureValue>();

        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].fireDistance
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

    /// <summary>
    /// Acceleration is appended last, after Cooldown, so it ends this card's rows.
    /// </summary>
    void LoadAcceleration () {
        var values = new List<CardFeatureValue>();
        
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
}

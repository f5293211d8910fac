/*
 * Holds Mine settings per card level and turns them into feature rows for the card. GetInfo looks
 * up one level, counting from 1. TryLoadFeatures runs the base step, then adds Delay, Damage,
 * Slowdown and Cooldown entries to featureInfos in that order. Delay is produced by an override of
 * the base class's LoadDelay, while the other three come from private methods. Every row spans
 * levels 1 through data.MaxLevel.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "mine", menuName = "Data/Cards/Ability/Mine Data")]
public class MineAbilityData : CardAbilityData {
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<MineAbilityInfo> infos;
    
    /// <summary>
    /// Shifts the 1-based level to a list index, so level 2 reads infos[1].
    /// </summary>
    public MineAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

	protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        TryLoadInfoAssets<MineAbilityInfo>(infos);
	}

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();
        
        // The overridden LoadDelay is called here directly after the base step, so Delay is the
        // first row this class adds.
        LoadDelay();
        LoadDamage();
        LoadSlowdown();
        LoadCooldown();
    }

    /// <summary>
    /// Overrides the base LoadDelay. The Delay values come from blinkingTime of each level's info.
    /// </summary>
    protected override void LoadDelay () {
        var values = new List<CardFeatureValue>();
        
        // Needs at least data.MaxLevel infos. MaxLevel 3 reads indices 0, 1 and 2.
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].blinkingTime
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Delay,
            values = values
        };
        featureInfos.Add(info);
    }

    void LoadDamage () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].damage
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Damage,
            values = values
        };
        featureInfos.Add(info);
    }

    /// <summary>
    /// The Slowdown row copies slowdown for each level.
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

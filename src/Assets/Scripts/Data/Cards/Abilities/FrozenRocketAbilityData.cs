/*
 * Keeps a list of Frozen rocket settings, one per card level, and converts it into feature rows
 * for the card. TryLoadFeatures calls the base version, then adds Cooldown, Damage and
 * FreezeDuration entries to featureInfos in that order. Each entry carries one value for every
 * level from 1 to data.MaxLevel, taken from the matching info.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "frozen_rocket", menuName = "Data/Cards/Ability/Frozen rocket Data")]
public class FrozenRocketAbilityData : CardAbilityData {
    /// <summary>
    /// One entry per level, with level 1 at index 0. If the list is shorter than data.MaxLevel, the
    /// Load loops throw.
    /// </summary>
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<FrozenRocketAbilityInfo> infos;

    /// <summary>
    /// Shifts the 1-based level down by one, so level 2 reads infos[1].
    /// </summary>
    public FrozenRocketAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

	protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        TryLoadInfoAssets<FrozenRocketAbilityInfo>(infos);
	}

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();
        
        LoadCooldown();
        LoadDamage();
        LoadFreezeDuration();
    }

    void LoadCooldown () {
        var values = new List<CardFeatureValue>();
        
        // Each loop pass builds one CardFeatureValue for the level at index level. The finished
        // list is ordered from level 1 upward.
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
    /// The FreezeDuration row is filled from freezeAbilitiesSeconds of each level's info.
    /// </summary>
    void LoadFreezeDuration () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].freezeAbilitiesSeconds
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.FreezeDuration,
            values = values
        };
        featureInfos.Add(info);
    }
}

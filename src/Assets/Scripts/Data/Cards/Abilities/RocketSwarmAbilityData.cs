/*
 * Stores Rocket Swarm settings per card level and turns them into feature rows for the card.
 * TryLoadFeatures runs the base step, then adds Damage, Slowdown and Cooldown entries to the
 * inherited featureInfos list. The Damage entry also records the rocket count for each level.
 * Every row covers levels 1 through data.MaxLevel.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "rocket_swarm", menuName = "Data/Cards/Ability/Rocket Swarm Data")]
public class RocketSwarmAbilityData : CardAbilityData {
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<RocketSwarmAbilityInfo> infos;
    
    /// <summary>
    /// Level is 1-based, so GetInfo(1) returns infos[0].
    /// </summary>
    public RocketSwarmAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

	protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        TryLoadInfoAssets<RocketSwarmAbilityInfo>(infos);
	}

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();

        LoadDamage();
        LoadSlowdown();
        LoadCooldown();
    }

    /// <summary>
    /// Each Damage value pairs damage with rocketsCount in quantity. With MaxLevel 2 it reads
    /// infos[0] and infos[1], giving two such pairs.
    /// </summary>
    void LoadDamage () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].damage,
                quantity = infos[level].rocketsCount
            };

            values.Add(value);
        }

        var info = new CardFeatureInfo() {
            type = CardFeatureType.Damage,
            values = values
        };
        featureInfos.Add(info);
    }

    void LoadSlowdown () {
        var values = new List<CardFeatureValue>();
        
        // The loop needs infos to hold at least data.MaxLevel entries, or the indexer throws.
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
    /// Cooldown is appended after Damage and Slowdown.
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

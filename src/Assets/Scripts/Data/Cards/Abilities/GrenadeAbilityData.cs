/*
 * Turns a per-level list of Grenade settings into card feature rows and gives direct lookup by
 * level. TryLoadFeatures runs the base step, then adds a Damage entry and a Cooldown entry to
 * featureInfos, in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "grenade", menuName = "Data/Cards/Ability/Grenade Data")]
public sealed class GrenadeAbilityData : CardAbilityData {
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
    private List<GrenadeAbilityInfo> infos;
    
    /// <summary>
    /// Level is 1-based, so level 1 reads infos[0].
    /// </summary>
    public GrenadeAbilityInfo GetInfo (int level) {
        return infos[level-1];
    }

	protected override void TryLoadAbilities () {
        base.TryLoadAbilities();
        
        TryLoadInfoAssets<GrenadeAbilityInfo>(infos);
	}

    protected override void TryLoadFeatures () {
        base.TryLoadFeatures();

        LoadDamage();
        LoadCooldown();
    }

    /// <summary>
    /// Each Damage value also carries grenadesCount in quantity, so one row holds both numbers for
    /// each level. With MaxLevel 2 it reads infos[0] and infos[1].
    /// </summary>
    void LoadDamage () {
        var values = new List<CardFeatureValue>();
        
        for (int level=0; level<data.MaxLevel; level++) {
            var value = new CardFeatureValue() {
                value = infos[level].damage,
                quantity = infos[level].grenadesCount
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
    /// Reads cooldown for levels 1 to data.MaxLevel. Fewer infos than that makes the indexer throw.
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

/*
 * Keeps one SmartRocketAbilityInfo per card level and builds two display features in order, damage
 * then cooldown, each with one value per level up to data.MaxLevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "smart_rocket", menuName = "Data/Cards/Ability/Smart Rocket Data")]
public class SmartRocketAbilityData : CardAbilityData {
	[SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
	private List<SmartRocketAbilityInfo> infos;

	/// <summary>
	/// Takes a 1-based level: level 1 reads infos[0], and level 0 throws.
	/// </summary>
	public SmartRocketAbilityInfo GetInfo (int level) {
		return infos[level-1];
	}

	protected override void TryLoadAbilities () {
		base.TryLoadAbilities();
		TryLoadInfoAssets<SmartRocketAbilityInfo>(infos);
	}

	protected override void TryLoadFeatures () {
		base.TryLoadFeatures();

		LoadFeature(CardFeatureType.Damage, info => info.damage);
		LoadFeature(CardFeatureType.Cooldown, info => info.cooldown);
	}

	void LoadFeature (CardFeatureType type, Func<SmartRocketAbilityInfo, float> getValue) {
		var values = new List<CardFeatureValue>();
		// values[i] belongs to level i+1; infos shorter than MaxLevel makes the loop throw.
		for (int level=0; level<data.MaxLevel; level++) {
			values.Add(new CardFeatureValue() { value = getValue(infos[level]) });
		}
		featureInfos.Add(new CardFeatureInfo() { type = type, values = values });
	}
}

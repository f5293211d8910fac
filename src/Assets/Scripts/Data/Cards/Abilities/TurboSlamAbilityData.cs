/*
 * Keeps one TurboSlamAbilityInfo per card level and builds three display features in order:
 * damage, duration and cooldown, each with one value per level up to data.MaxLevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "turbo_slam", menuName = "Data/Cards/Ability/Turbo Slam Data")]
public class TurboSlamAbilityData : CardAbilityData {
	[SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
	private List<TurboSlamAbilityInfo> infos;

	/// <summary>
	/// Takes a 1-based level: level 1 reads infos[0], and level 0 throws.
	/// </summary>
	public TurboSlamAbilityInfo GetInfo (int level) {
		return infos[level-1];
	}

	protected override void TryLoadAbilities () {
		base.TryLoadAbilities();
		TryLoadInfoAssets<TurboSlamAbilityInfo>(infos);
	}

	protected override void TryLoadFeatures () {
		base.TryLoadFeatures();

		LoadFeature(CardFeatureType.Damage, info => info.damage);
		LoadFeature(CardFeatureType.Duration, info => info.duration);
		LoadFeature(CardFeatureType.Cooldown, info => info.cooldown);
	}

	void LoadFeature (CardFeatureType type, Func<TurboSlamAbilityInfo, float> getValue) {
		var values = new List<CardFeatureValue>();
		// values[i] belongs to level i+1; with MaxLevel 3 it reads infos[0..2].
		for (int level=0; level<data.MaxLevel; level++) {
			values.Add(new CardFeatureValue() { value = getValue(infos[level]) });
		}
		featureInfos.Add(new CardFeatureInfo() { type = type, values = values });
	}
}

/*
 * Keeps one TurboAbilityInfo per card level and builds two display features in order, duration
 * then cooldown, each with one value per level up to data.MaxLevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "turbo", menuName = "Data/Cards/Ability/Turbo Data")]
public class TurboAbilityData : CardAbilityData {
	[SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
	private List<TurboAbilityInfo> infos;

	/// <summary>
	/// Takes a 1-based level: level 1 reads infos[0].
	/// </summary>
	public TurboAbilityInfo GetInfo (int level) {
		return infos[level-1];
	}

	protected override void TryLoadAbilities () {
		base.TryLoadAbilities();
		TryLoadInfoAssets<TurboAbilityInfo>(infos);
	}

	protected override void TryLoadFeatures () {
		base.TryLoadFeatures();

		LoadFeature(CardFeatureType.Duration, info => info.duration);
		LoadFeature(CardFeatureType.Cooldown, info => info.cooldown);
	}

	void LoadFeature (CardFeatureType type, Func<TurboAbilityInfo, float> getValue) {
		var values = new List<CardFeatureValue>();
		// values[i] belongs to level i+1; fewer than MaxLevel infos makes this loop throw.
		for (int level=0; level<data.MaxLevel; level++) {
			values.Add(new CardFeatureValue() { value = getValue(infos[level]) });
		}
		featureInfos.Add(new CardFeatureInfo() { type = type, values = values });
	}
}

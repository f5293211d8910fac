/*
 * Keeps one SpikesAbilityInfo per card level and exposes only cooldown as a display feature, with
 * one value per level up to data.MaxLevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "spikes", menuName = "Data/Cards/Ability/Spikes Data")]
public class SpikesAbilityData : CardAbilityData {
	[SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
	private List<SpikesAbilityInfo> infos;

	/// <summary>
	/// Takes a 1-based level, so level 1 maps to infos[0].
	/// </summary>
	public SpikesAbilityInfo GetInfo (int level) {
		return infos[level-1];
	}

	protected override void TryLoadAbilities () {
		base.TryLoadAbilities();
		TryLoadInfoAssets<SpikesAbilityInfo>(infos);
	}

	protected override void TryLoadFeatures () {
		base.TryLoadFeatures();

		LoadFeature(CardFeatureType.Cooldown, info => info.cooldown);
	}

	void LoadFeature (CardFeatureType type, Func<SpikesAbilityInfo, float> getValue) {
		var values = new List<CardFeatureValue>();
		// values[i] belongs to level i+1; fewer than MaxLevel infos makes this loop throw.
		for (int level=0; level<data.MaxLevel; level++) {
			values.Add(new CardFeatureValue() { value = getValue(infos[level]) });
		}
		featureInfos.Add(new CardFeatureInfo() { type = type, values = values });
	}
}

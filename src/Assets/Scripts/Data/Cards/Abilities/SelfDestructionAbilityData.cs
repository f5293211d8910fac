/*
 * Keeps one SelfDestructionAbilityInfo per card level and turns them into display features.
 * Loading runs the base step first, then the info assets; features come out as one CardFeatureInfo
 * per stat, in the order damage, bang radius, cooldown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "self_destruction", menuName = "Data/Cards/Ability/Self Destruction Data")]
public class SelfDestructionAbilityData : CardAbilityData {
	[SerializeField, InlineEditor(InlineEditorModes.GUIOnly)]
	private List<SelfDestructionAbilityInfo> infos;

	/// <summary>
	/// Levels are 1-based: level 1 reads infos[0], and level 0 or a level past the list throws.
	/// </summary>
	public SelfDestructionAbilityInfo GetInfo (int level) {
		return infos[level-1];
	}

	protected override void TryLoadAbilities () {
		base.TryLoadAbilities();
		TryLoadInfoAssets<SelfDestructionAbilityInfo>(infos);
	}

	protected override void TryLoadFeatures () {
		base.TryLoadFeatures();

		LoadFeature(CardFeatureType.Damage, info => info.damage);
		LoadFeature(CardFeatureType.Range, info => info.radiusBang);
		LoadFeature(CardFeatureType.Cooldown, info => info.cooldown);
	}

	void LoadFeature (CardFeatureType type, Func<SelfDestructionAbilityInfo, float> getValue) {
		var values = new List<CardFeatureValue>();
		// Index 0 is level 1, so infos must hold at least data.MaxLevel entries; with MaxLevel 3
		// it reads infos[0..2].
		for (int level=0; level<data.MaxLevel; level++) {
			values.Add(new CardFeatureValue() { value = getValue(infos[level]) });
		}
		featureInfos.Add(new CardFeatureInfo() { type = type, values = values });
	}
}

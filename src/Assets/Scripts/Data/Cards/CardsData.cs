/*
 * Card catalog asset holding a list of CardData and dictionaries from CardType to ability data and
 * from CardFeatureType to feature metadata.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Cards Data", fileName = "Cards Data")]
public sealed class CardsData : SerializedScriptableObject
{
	public List<CardData> cards;

	[SerializeField]
	private Dictionary<CardType, CardAbilityData> abilities;

	[SerializeField]
	private Dictionary<CardFeatureType, CardFeatureData> features;

	public CardData GetCardData(CardType type)
	{
		// List.Find returns the first match, or null when no card has this type.
		return cards.Find(card => card.type == type);
	}

	public CardAbilityData GetCardAbilityData(CardType type)
	{
		CardAbilityData data = null;
		// A missing key yields null instead of throwing.
		return abilities.TryGetValue(type, out data) ? data : null;
	}

	public CardFeatureData GetCardFeatureData(CardFeatureType type)
	{
		// Same lookup as above: a missing feature type returns null.
		CardFeatureData data = null;
		return features.TryGetValue(type, out data) ? data : null;
	}
}

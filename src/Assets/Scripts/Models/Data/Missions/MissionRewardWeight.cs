/*
 * Weighted mission reward option whose count is scaled by a multiplier looked up in Data.Missions
 * by currency or card rarity.
 */
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

public sealed class MissionRewardWeight
{
	public MissionRewardWeightType type;
	[ShowIf("type", MissionRewardWeightType.Currency)] public CurrencyType currencyType;
	[ShowIf("type", MissionRewardWeightType.Card)] public RarityType rarityType;
	public int count;
	[MinValue(0)] public float weight;

	/// <summary>
	/// Currency and Card types read their multiplier from MissionsData and throw if the key is
	/// absent. Any other type uses 1.
	/// </summary>
	public int Multiplier
	{
		get
		{
			int multiplier = 1;

			switch (type)
			{
				case MissionRewardWeightType.Currency:
					multiplier = Data.Missions.currencyMultipliers[currencyType];
					break;
				case MissionRewardWeightType.Card:
					multiplier = Data.Missions.rarityMultipliers[rarityType];
					break;
			}

			return multiplier;
		}
	}

	/// <summary>
	/// For example, a worth of 3 with a multiplier of 5 stores a count of 15.
	/// </summary>
	public void SetCount(int worth)
	{
		count = worth * Multiplier;
	}

	public override string ToString()
	{
		return $"{GetType()}, {type}, {currencyType}, " +
			   $"{rarityType}, {count}, {weight}";
	}
}

using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[Serializable]
public class CarHealthInfo
{
	public Dictionary<RarityType, float> health;
	public float healthPerLevel;

	[PreviewField] public Sprite defaultBar;
	[PreviewField] public Sprite playerBar;

	// Health of a shell of this car: the rarity's base health, raised by healthPerLevel for each level above the first.
	public float GetHealth(RarityType rarityType, int level)
	{
		return health[rarityType] + healthPerLevel * Mathf.Max(level - 1, 0);
	}
}

using System;
using UnityEngine;

[Serializable]
public class BotGeneralData
{
	// Seconds between two decisions (random in x..y).
	public Vector2 decisionCooldown;
	// Seconds from a decision to the card's use (random in x..y).
	public Vector2 actionDelay;
}

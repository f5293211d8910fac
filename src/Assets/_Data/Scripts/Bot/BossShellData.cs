/*
 * Bot shell data plus boss-only settings. The damage resistance is limited to 0..1 in the
 * inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class BossShellData : BotShellData
{
	public Vector2 straightToFinishDistance;
	public Vector2 sessionTime;
	[Range(0, 1)] public float playerDamageResistance;
}

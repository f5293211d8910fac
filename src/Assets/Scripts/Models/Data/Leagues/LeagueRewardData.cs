/*
 * Empty asset type that only adds a league-reward entry to the create menu.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Leagues/Reward/League Reward Data", fileName = "League Reward Type")]
public sealed class LeagueRewardData : SerializedScriptableObject
{
}

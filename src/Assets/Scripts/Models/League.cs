/*
 * Display and rank data for one league. LeagueRank is the actualValue of the item that LastItem
 * returns from links.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using Spine.Unity;
using UnityEngine;

[InlineProperty]
public sealed class League
{
	public int LeagueRank => links.LastItem().actualValue;

	[PreviewField] public Sprite leagueSprite;
	public Color leagueLabelColor;

	public SkeletonDataAsset iconAnimation;

	[InlineProperty] public List<LeagueLink> links;
}

/*
 * Serializable pair of sprites stored for one slot type.
 */
using System;
using UnityEngine;

[Serializable]
public class SlotData
{
	public Sprite selectedSprite;
	public Sprite selectedRemovedSprite;
}

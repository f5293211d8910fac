/*
 * Display metadata for one card feature: a name, a unit string and an icon previewed in the
 * inspector.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;

[Serializable]
public class CardFeatureData
{
	public string name;
	public string unit;
	[PreviewField] public Sprite icon;
}

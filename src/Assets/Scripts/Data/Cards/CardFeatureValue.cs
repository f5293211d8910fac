/*
 * Per-level feature entry; the ability data classes here set only value, leaving quantity at 0.
 */
using System;

[Serializable]
public class CardFeatureValue
{
	public float value;
	public int quantity;
}

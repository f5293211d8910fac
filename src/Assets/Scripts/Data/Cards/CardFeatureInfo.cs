/*
 * Pairs a CardFeatureType with its list of per-level CardFeatureValue entries.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class CardFeatureInfo
{
	public CardFeatureType type;
	public List<CardFeatureValue> values;
}

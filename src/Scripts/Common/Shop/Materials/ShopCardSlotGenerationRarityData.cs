/*
 * Serializable list of integer quantities, one entry for each league.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public struct ShopCardSlotGenerationRarityData {
    public List<int> quantityPerLeague;
}

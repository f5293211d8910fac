/*
 * Inspector data for currencies: coins by race place, and large and small icons by currency type.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Currency/Currency Data", fileName = "Currency Data")]
public sealed class CurrencyData : SerializedScriptableObject
{
    // Coins for the places 1..N of a default race.
    public int[] defaultCoinsForPlace;

    public Dictionary<CurrencyType, Sprite> currencyIcons;
    public Dictionary<CurrencyType, Sprite> currencyLittleIcons;

    /// <summary>
    /// Throws when the type has no icon; GetCurrencyLittleIcon reads the small-icon table the same
    /// way.
    /// </summary>
    public Sprite GetCurrencyIcon(CurrencyType type)
    {
        return currencyIcons[type];
    }

    public Sprite GetCurrencyLittleIcon(CurrencyType type)
    {
        return currencyLittleIcons[type];
    }
}

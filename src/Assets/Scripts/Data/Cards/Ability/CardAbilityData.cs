/*
 * Base class for the card ability assets. Subclasses keep per-level info lists and rebuild
 * featureInfos from them in TryLoadFeatures. The data field supplies MaxLevel and general values,
 * so it must be set before features load.
 */
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using System.Collections.Generic;
using UnityEngine;

public abstract class CardAbilityData : SerializedScriptableObject
{
    private const string InfoPath = "Assets/Data/Cards/Card Ability Info";
    private const string Asset = ".asset";

    [SerializeField] private CardType type;

    public float emitterDuration;
    public List<CardFeatureInfo> featureInfos;

    protected CardData data;

    private void OnEnable()
    {
    }

    //
    // Protected
    //
    protected virtual void TryLoadAbilities()
    {
    }
    protected virtual void TryLoadFeatures()
    {
        // Overrides call this first, so the list is emptied before they append their rows.
        featureInfos.Clear();
    }
    protected virtual void LoadDelay()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = data.General.delay
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Delay,
            values = values
        };
        featureInfos.Add(info);
    }

    protected void TryLoadInfoAssets<T>(List<T> list) where T : SerializedScriptableObject
    {
    }
}

/*
 * Holds the EMP ability's per-level settings and derives two feature rows, Range from radius and
 * Cooldown. Both are appended after the base class clears featureInfos. GetInfo maps a 1-based
 * level to infos[level - 1].
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cards/Ability/EMP Data", fileName = "emp")]
public class EmpAbilityData : CardAbilityData
{
    [SerializeField, InlineEditor(InlineEditorModes.GUIOnly)] 
    private List<EmpAbilityInfo> infos;

    public EmpAbilityInfo GetInfo(int level)
    {
        return infos[level - 1];
    }

    //
    // Protected
    //
    protected override void TryLoadAbilities()
    {
        base.TryLoadAbilities();
        TryLoadInfoAssets(infos);
    }
    protected override void TryLoadFeatures()
    {
        // The clearing happens in the base call, so that call must stay ahead of the Load calls.
        base.TryLoadFeatures();
        LoadRange();
        LoadCooldown();
    }

    //
    // Private
    //
    private void LoadRange()
    {
        var values = new List<CardFeatureValue>();
        // Adds one value per level up to data.MaxLevel, so a card with MaxLevel 4 needs at least
        // four infos.
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = infos[i].radius
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Range,
            values = values
        };
        featureInfos.Add(info);
    }
    private void LoadCooldown()
    {
        var values = new List<CardFeatureValue>();
        for (var i = 0; i < data.MaxLevel; i++)
        {
            var value = new CardFeatureValue
            {
                value = infos[i].cooldown
            };
            values.Add(value);
        }
        var info = new CardFeatureInfo
        {
            type = CardFeatureType.Cooldown,
            values = values
        };
        featureInfos.Add(info);
    }
}

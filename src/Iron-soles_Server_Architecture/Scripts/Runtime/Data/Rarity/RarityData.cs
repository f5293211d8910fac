/*
 * Asset describing how one rarity is displayed: its name and id, two gradient colors, a back color
 * and the cardShirt sprite.
 */
using System;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "Rarity Type", menuName = "Data/Rarities/Rarity/Rarity Data")]
public class RarityData : SerializedScriptableObject
{
    public string       name;
    public string       id;
    public Color		gradientColorTop;
    public Color		gradientColorBottom;
    public Color		backColor;
    public Sprite		cardShirt;
}

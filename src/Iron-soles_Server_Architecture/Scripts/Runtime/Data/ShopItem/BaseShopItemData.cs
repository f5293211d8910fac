/*
 * Empty abstract base for shop item assets, serialized through Odin.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public abstract class BaseShopItemData : SerializedScriptableObject
{
}

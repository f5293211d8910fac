/*
 * Text and sprites for a shop button in its active and inactive looks.
 */
using UnityEngine;

public sealed class ShopButtonData {
    public string text;
    public Sprite activeBackSprite;
    public Sprite activeIconSprite;
    public Sprite inactiveBackSprite;
    public Sprite inactiveIconSprite;
}

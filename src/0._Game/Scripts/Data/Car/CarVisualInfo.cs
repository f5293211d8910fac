/*
 * Sprites and the wheel texture for one car, each shown as an image preview in the inspector.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;

[Serializable]
public class CarVisualInfo
{
	[PreviewField] public Sprite icon;
	[PreviewField] public Sprite previewImage;
	[PreviewField] public Sprite collectionImage;
	[PreviewField] public Texture2D wheel;
}

/*
 * Serializable per-class data for a car class: one preview icon sprite.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;

[Serializable]
public class CarClassData
{
	[PreviewField] public Sprite icon;
}

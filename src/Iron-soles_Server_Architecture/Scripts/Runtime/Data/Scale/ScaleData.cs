/*
 * Asset describing one scale tween: a DOTween ease, a duration limited to 0–5 in the inspector,
 * and a target 2D scale.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "Scale Data", menuName = "Data/Scales/Scale/Scale Data")]
public sealed class ScaleData : SerializedScriptableObject
{
    public Ease ease;
    [Range(0, 5)]
    public float duration;
    public Vector2 scale;
}

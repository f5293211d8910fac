/*
 * Serializable tween settings shared by the state tween components; each subclass adds the target
 * value it animates to.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[System.Serializable]
public class TweenParams
{
    public float duration;
    public float delay;
    public DG.Tweening.Ease ease;
    /// <summary>
    /// The curve is shown in the inspector only when the ease is INTERNAL_Custom, the only case in
    /// which the tween components use it.
    /// </summary>
    [ShowIf("ease", DG.Tweening.Ease.INTERNAL_Custom)]
    public AnimationCurve curve;
}

[System.Serializable]
public class MoveParams : TweenParams
{
    public Vector2 target;
}

[System.Serializable]
public class ScaleParams : TweenParams
{
    [MinValue(0)]
    public float target;
}

[System.Serializable]
public class FadeParams : TweenParams
{
    [MinValue(0)]
    [MaxValue(1)]
    public float target;
}

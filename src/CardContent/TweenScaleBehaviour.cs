/*
 * Scales a RectTransform uniformly to a per-state factor using the duration, delay and ease set in
 * the inspector, or snaps it to the default factor when the default is requested.
 */
using DG.Tweening;
using Entitas.CodeGeneration.Attributes;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
public class TweenScaleBehaviour : SerializedMonoBehaviour, IStateTweenable
{
    [SerializeField]
    private ScaleParams defaultParams;
    [SerializeField]
    private Dictionary<GameState, ScaleParams> paramsDictionary;

    private Tweener tweener;

    private RectTransform RectTransform => GetComponent<RectTransform>();

    public void TweenByState(GameState state, bool isDefault)
    {
        if (isDefault)
        {
            RectTransform.localScale = Vector2.one * defaultParams.target;
            return;
        }

        ScaleParams scaleParams = new ScaleParams();
        if (paramsDictionary.TryGetValue(state, out scaleParams))
        {
            Vector3 scale = RectTransform.localScale;
            // Only x and y are compared, while DOScale with a single float drives all three axes
            // to the target.
            if (scale.x == scaleParams.target && RectTransform.localScale.y == scaleParams.target)
            {
                return;
            }

            // Any previous scale tween is stopped so two tweens never drive the scale at once.
            tweener.Kill();
            tweener = RectTransform
                .DOScale(scaleParams.target, scaleParams.duration)
                .SetDelay(scaleParams.delay);

            // INTERNAL_Custom selects the inspector AnimationCurve instead of a built-in ease.
            if (scaleParams.ease == Ease.INTERNAL_Custom)
            {
                tweener.SetEase(scaleParams.curve);
            }
            else
            {
                tweener.SetEase(scaleParams.ease);
            }
        }
    }

    private void OnDisable()
    {
        tweener.Kill();
    }
}

/*
 * Fades a CanvasGroup to a per-state alpha using the duration, delay and ease set in the
 * inspector, or snaps it to the default alpha when the default is requested.
 */
using DG.Tweening;
using Entitas.CodeGeneration.Attributes;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasGroup))]
public class TweenFadeBehaviour : SerializedMonoBehaviour, IStateTweenable
{
    [SerializeField]
    private FadeParams defaultParams;
    [SerializeField]
    private Dictionary<GameState, FadeParams> paramsDictionary;

    private Tweener tweener;

    private CanvasGroup CanvasGroup => GetComponent<CanvasGroup>();

    public void TweenByState(GameState state, bool isDefault)
    {
        if (isDefault)
        {
            CanvasGroup.alpha = defaultParams.target;
            return;
        }

        FadeParams fadeParams = new FadeParams();
        if (paramsDictionary.TryGetValue(state, out fadeParams))
        {
            // Exact float comparison: when alpha already equals the target, no new fade is
            // started.
            if (CanvasGroup.alpha == fadeParams.target)
            {
                return;
            }

            // Any previous fade is stopped so two tweens never drive alpha at once.
            tweener.Kill();
            tweener = CanvasGroup
                .DOFade(fadeParams.target, fadeParams.duration)
                .SetDelay(fadeParams.delay);

            // INTERNAL_Custom selects the inspector AnimationCurve instead of a built-in ease.
            if (fadeParams.ease == Ease.INTERNAL_Custom)
            {
                tweener.SetEase(fadeParams.curve);
            }
            else
            {
                tweener.SetEase(fadeParams.ease);
            }
        }
    }

    private void OnDisable()
    {
        tweener.Kill();
    }
}

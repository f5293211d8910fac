/*
 * Moves a RectTransform's anchored position to a per-state target using the duration, delay and
 * ease set in the inspector, or snaps it to the default position when the default is requested.
 */
using DG.Tweening;
using Entitas.CodeGeneration.Attributes;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
public class TweenMoveBehaviour : SerializedMonoBehaviour, IStateTweenable
{
    [SerializeField]
    private MoveParams defaultParams;
    [SerializeField]
    private Dictionary<GameState, MoveParams> paramsDictionary;

    private Tweener tweener;

    private RectTransform RectTransform => GetComponent<RectTransform>();

    public void TweenByState(GameState state, bool isDefault)
    {
        if (isDefault)
        {
            RectTransform.anchoredPosition = defaultParams.target;
            return;
        }

        MoveParams moveParams = new MoveParams();
        if (paramsDictionary.TryGetValue(state, out moveParams))
        {
            // Already at the target means no new move is started; states missing from the
            // dictionary leave the position unchanged.
            if (RectTransform.anchoredPosition == moveParams.target)
            {
                return;
            }

            // Any previous move is stopped so two tweens never drive the position at once.
            tweener.Kill();
            tweener = RectTransform
                .DOAnchorPos(moveParams.target, moveParams.duration)
                .SetDelay(moveParams.delay);

            // INTERNAL_Custom selects the inspector AnimationCurve instead of a built-in ease.
            if (moveParams.ease == Ease.INTERNAL_Custom)
            {
                tweener.SetEase(moveParams.curve);
            }
            else
            {
                tweener.SetEase(moveParams.ease);
            }
        }
    }

    private void OnDisable()
    {
        tweener.Kill();
    }
}

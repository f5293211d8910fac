/*
 * Animates the shock target marker. An endless idle spin-and-pulse starts in Awake, and each time
 * the view is linked to an enemy-aim entity the player root shrinks in from a larger scale and a
 * sound plays.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public class ShockTargetBehaviour : MonoBehaviour, IEventListener {
    [SerializeField]
    Transform mainRoot;
    [SerializeField]
    Transform playerScaleRoot;

    Tween idleTween;
    Tween playerTargetTween;

    AbilityEntity shockAimEntity;

    /// <summary>
    /// Each loop lasts 2 s: scale goes to 0.8 and then back to 1 while the root turns -180° twice,
    /// giving one full turn per cycle.
    /// </summary>
    void Awake() {
        idleTween = DOTween.Sequence()
            .Append(mainRoot.DOScale(0.8f, 1f))
            .Join(mainRoot.DORotate(new Vector3(0f, 0f, -180f), 1f, RotateMode.LocalAxisAdd)
                .SetEase(Ease.Linear))
            .Append(mainRoot.DOScale(1f, 1f))
            .Join(mainRoot.DORotate(new Vector3(0f, 0f, -180f), 1f, RotateMode.LocalAxisAdd)
                .SetEase(Ease.Linear))
            .SetLoops(-1);
    }

    void OnDestroy() {
        if (playerTargetTween != null) {
            playerTargetTween.Kill();
            playerTargetTween = null;
        }
        idleTween.Kill();
    }

    public void CreateListeners(IEntity entity) {
        shockAimEntity = (AbilityEntity)entity;

        // Reset first, because From() animates from 3.5 back to the current scale, which is 1
        // here.
        playerScaleRoot.localScale = Vector3.one;
        if (shockAimEntity.isEnemyAim) {
            if (playerTargetTween != null) {
                playerTargetTween.Kill();
            }
            playerTargetTween = playerScaleRoot.DOScale(3.5f, 1f)
                .From()
                .OnComplete(() => playerTargetTween = null);
            Services.sharedInstance.SoundService.PlaySound("shock_set_target");
        }
    }

    public void DestroyListeners() {
    }
}

/*
 * Animates a floating "-N" damage number on a UI entity and marks that entity destroyed when the
 * animation finishes. The listener is attached to the UI entity passed to CreateListeners, and
 * only events for that same entity start a tween. DestroyListeners removes the listener and kills
 * any running tween.
 */
using DG.Tweening;
using Entitas;
using TMPro;
using UnityEngine;

public sealed class CarIncomingDamageBehaviour : MonoBehaviour, IEventListener, IAnyCarIncomingDamageListener
{
    [SerializeField]
    private TextMeshProUGUI text;

    [SerializeField]
    private RectTransform rectTransform;
    
    private UiEntity uiEntity;
    /// <summary>
    /// The running tween, or null once it has completed; it is kept so DestroyListeners can kill
    /// it.
    /// </summary>
    private Sequence sequence;
    
    #region IEventListener implementation
    public void CreateListeners(IEntity entity)
    {
        uiEntity = (UiEntity)entity;
        
        uiEntity.AddAnyCarIncomingDamageListener(this);
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveAnyCarIncomingDamageListener(this, true);
        
        if (sequence != null)
        {
            sequence.Kill();
        }
    }
    #endregion

    #region IAnyCarIncomingDamageListener implementation

    public void OnAnyCarIncomingDamage(UiEntity entity, float value)
    {
        if (entity != uiEntity) return;

        // The value is rounded, so 7.4 shows as "-7".
        text.text = string.Format("-{0}", Mathf.Round(value));
        // Starts fully transparent so the fade-in at the start of the sequence is visible.
        text.color = new Color(text.color.r, text.color.g, text.color.b, 0);
        
        // With moveDuration M, upscaleDelay U and downscaleDuration D: over 0..M the number rises,
        // grows and fades in. Over M..M+U it rises by yAddPosition more. Over M+U..M+U+D it
        // shrinks to zero and fades out. With M=0.3, U=0.5 and D=0.2, the whole run lasts 1.0
        // seconds.
        sequence = DOTween.Sequence();
        
        sequence.Append(rectTransform.DOAnchorPosY(
                Data.Cars.carDamages.yUpPosition,
                Data.Cars.carDamages.moveDuration
            )
        );

        sequence.Insert(0,
            transform.DOScale(Vector3.one * Data.Cars.carDamages.upscaleValue,
                Data.Cars.carDamages.moveDuration
            )
        );

        sequence.Insert(0, text.DOFade(1, Data.Cars.carDamages.moveDuration));

        sequence.Append(rectTransform.DOAnchorPosY(
                Data.Cars.carDamages.yUpPosition + Data.Cars.carDamages.yAddPosition,
                Data.Cars.carDamages.upscaleDelay
            )
        );
        
        sequence.Append(transform.DOScale(Vector3.zero, Data.Cars.carDamages.downscaleDuration));

        sequence.Insert(
            Data.Cars.carDamages.moveDuration + Data.Cars.carDamages.upscaleDelay,
            text.DOFade(0, Data.Cars.carDamages.downscaleDuration)
        );
        
        sequence.OnComplete(() =>
        {
            sequence = null;
            // Clears the stored tween before flagging the entity, so DestroyListeners won't kill
            // an already finished sequence.
            entity.isDestroyed = true;
        });

        sequence.Play();
    }
    #endregion
}

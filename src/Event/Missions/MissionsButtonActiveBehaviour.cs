/*
 * Loops a jump animation on a missions button while it is enabled.
 */
using DG.Tweening;
using UnityEngine;

public sealed class MissionsButtonActiveBehaviour : MonoBehaviour
{
    [SerializeField] private ButtonType    buttonType;
    [Space]
    [SerializeField] private RectTransform rectTransform;

    private Sequence sequence;

    private void Start()
    {
        sequence = DOTween.Sequence();
        // One jump to anchored position (0,0), with jump power 15 over 1 second, then a pause
        // looked up per button type; SetLoops(-1) repeats the sequence without end.
        sequence.Append(rectTransform.DOJumpAnchorPos(new Vector2(0, 0), 15.0f, 1, 1.0f));
        sequence.AppendInterval(Data.ButtonAnimationData.buttonsDelays[buttonType]);
        sequence.SetLoops(-1);
    }

    private void OnEnable()
    {
        // Enabling resumes the same sequence and disabling pauses it, instead of rebuilding it.
        sequence.Play();
    }

    private void OnDisable()
    {
        sequence.Pause();
    }
}

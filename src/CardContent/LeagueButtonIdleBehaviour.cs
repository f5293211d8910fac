/*
 * Makes a league button bob while rank rewards are waiting to be claimed, and stops it for good
 * once any slot launch event arrives. The loop is built only in Start, and only when unclaimed
 * rewards exist. Enabling and disabling the object resume and pause it.
 */
using DG.Tweening;
using Entitas.CodeGeneration.Attributes;
using Sirenix.Utilities;
using System.Linq;
using UnityEngine;

public sealed class LeagueButtonIdleBehaviour : MonoBehaviour, IEventListener, IAnyLaunchedListener
{
    [SerializeField]
    private ButtonType buttonType;

    [Space]
    [SerializeField]
    private RectTransform rectTransform;

    [Space]
    [Header("Settings")]
    [SerializeField]
    private Ease easeFunction;

    private Sequence sequence;
    private SlotEntity slotListener;

    private void Start()
    {
        if (Data.Rank.AchievedNotClaimedRewardsCount > 0)
        {
            sequence = DOTween.Sequence();
            // The button moves down 20 units in 0.35 s, returns over 1.1 s with the configured
            // ease, waits a per-button delay, and repeats forever (-1 loops).
            sequence
                .Append(rectTransform.DOAnchorPosY(-20f, 0.35f))
                .Append(rectTransform.DOAnchorPosY(0f, 1.1f).SetEase(easeFunction))
                .AppendInterval(Data.ButtonAnimationData.buttonsDelays[buttonType])
                .SetLoops(-1);
        }
    }

    private void OnEnable()
    {
        sequence.Play();
    }

    private void OnDisable()
    {
        sequence.Pause();
    }

    public void CreateListeners(Entitas.IEntity entity)
    {
        // A new slot entity exists only to host the Any listener, and it is destroyed along with
        // the listener.
        slotListener = Contexts.sharedInstance.slot.CreateEntity();
        slotListener.AddAnyLaunchedListener(this);
    }

    public void DestroyListeners()
    {
        slotListener.RemoveAnyLaunchedListener(this);
        slotListener.Destroy();
    }

    public void OnAnyLaunched(SlotEntity entity)
    {
        sequence.Kill();
    }
}

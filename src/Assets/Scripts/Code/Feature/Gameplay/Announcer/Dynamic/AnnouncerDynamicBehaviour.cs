/*
 * Drives an announcer's on-screen animation from its UI entity. On binding it snaps the canvas
 * group alpha, scale root and move root to the type's initial values, then tweens fade, scale and
 * move toward the show targets. When the show fade ends, the entity gets an AnnouncerShowTime, and
 * the removal of that component starts the hide tweens, whose fade completion adds
 * TimeRemaining(0). A hit interrupts with a scale bounce and resets the show time.
 */
using Entitas;

using DG.Tweening;

using UnityEngine;
using UnityEngine.UI;


public class AnnouncerDynamicBehaviour : MonoBehaviour, IEventListener, IAnnouncerShowTimeRemovedListener, IUiHitListener
{
    [SerializeField] private CanvasGroup canvasGroup = null;
    [SerializeField] private RectTransform moveRoot = null;
    [SerializeField] private RectTransform scaleRoot = null;

    private UiEntity announcerEntity;
    /// <summary>
    /// Config for the current announcer type, loaded in RunAnnouncer and reused by Hide when the
    /// show time component is removed.
    /// </summary>
    private AnnouncerData data;

    /// <summary>
    /// Each field holds one channel's running tween so DestroyListeners and OnHit can kill it; the
    /// scale, fade and move fields are nulled by their own OnComplete callbacks.
    /// </summary>
    private Tweener scaleTweener;
    private Tweener bounceTweener;
    private Tweener fadeTweener;
    private Tweener moveTweener;


    public void CreateListeners(IEntity entity)
    {
        announcerEntity = (UiEntity)entity;
        announcerEntity.AddAnnouncerShowTimeRemovedListener(this);
        announcerEntity.AddUiHitListener(this);

        // Listeners are registered before the show starts, so a later show-time removal or hit
        // reaches this object.
        RunAnnouncer(announcerEntity, announcerEntity.announcer.type);
    }

    public void DestroyListeners()
    {
        announcerEntity.RemoveAnnouncerShowTimeRemovedListener(this);
        announcerEntity.RemoveUiHitListener(this);

        // Kill without arguments does not fire OnComplete, so a hide cut short here never adds
        // TimeRemaining.
        if (scaleTweener != null)
        {
            scaleTweener.Kill();
            scaleTweener = null;
        }

        if (bounceTweener != null)
        {
            bounceTweener.Kill();
            bounceTweener = null;
        }

        if (fadeTweener != null)
        {
            fadeTweener.Kill();
            fadeTweener = null;
        }

        if (moveTweener != null)
        {
            moveTweener.Kill();
            moveTweener = null;
        }
    }

    public void OnAnnouncerShowTimeRemoved(UiEntity entity) => Hide(data);

    public void OnHit(UiEntity entity)
    {
        var bounceAnnouncerData = Data.Announcers.hitBounceAnnouncer;
        // The show or hide scale tween is dropped so it does not fight the bounce on scaleRoot; a
        // previous bounce is killed and then replaced below.
        if (scaleTweener != null)
        {
            scaleTweener.Kill();
            scaleTweener = null;
        }

        if (bounceTweener != null)
        {
            bounceTweener.Kill();
        }

        // The bounce always restarts from the configured hit start scale, whatever scale the
        // announcer had when it was hit.
        scaleRoot.localScale = Vector3.one * Data.Announcers.initScaleHitAnnouncer;
        bounceTweener = scaleRoot.DOScale((Vector3)bounceAnnouncerData.scale, bounceAnnouncerData.duration).SetEase(bounceAnnouncerData.ease);

        // Replacing the show time restarts the visible period at 2.5 seconds, so the hide waits
        // for this new component to be removed.
        announcerEntity.ReplaceAnnouncerShowTime(2.5f);
        announcerEntity.isHit = false;

        // A zero bounce delay in config adds no AnnouncerBounceDelayTime component.
        if (!Mathf.Approximately(Data.Announcers.delayBounceAnnouncer, 0f))
        {
            announcerEntity.ReplaceAnnouncerBounceDelayTime(Data.Announcers.delayBounceAnnouncer);
        }
    }

    private void RunAnnouncer(UiEntity entity, AnnouncerType type)
    {
        if (announcerEntity != entity)
        {
            return;
        }

        data = Data.Announcers.GetAnnouncerData(type);
        
        InitDynamic(data);
        Show(data);
    }

    private void InitDynamic(AnnouncerData data)
    {
        // Every channel starts from data.initial, so each show tween animates from a known state.
        canvasGroup.alpha = data.initial.fade.target;
        scaleRoot.localScale = Vector2.one * data.initial.scale.target;
        moveRoot.anchoredPosition = data.initial.move.target;
    }
    
    private void Show(AnnouncerData data)
    {
        // Only the fade completion starts the show timer, so visible time counts from the end of
        // the fade-in plus its delay.
        fadeTweener = CreateTweenWithParams(data.show.fade).OnComplete(() =>
        {
            announcerEntity.ReplaceAnnouncerShowTime(data.time);
            fadeTweener = null;
        });
        
        scaleTweener = CreateTweenWithParams(data.show.scale).OnComplete(() =>
        {
            scaleTweener = null;
        });
        
        moveTweener = CreateTweenWithParams(data.show.move).OnComplete(() =>
        {
            moveTweener = null;
        });
    }

    private void Hide(AnnouncerData data)
    {
        fadeTweener = CreateTweenWithParams(data.hide.fade).OnComplete(() =>
        {
            // The guard keeps TimeRemaining from being added to a disabled entity or added a
            // second time.
            if (announcerEntity.isEnabled && !announcerEntity.hasTimeRemaining)
            {
                announcerEntity.AddTimeRemaining(0f);
            }
            
            fadeTweener = null;
        });
        
        scaleTweener = CreateTweenWithParams(data.hide.scale).OnComplete(() =>
        {
            scaleTweener = null;
        });
        
        moveTweener = CreateTweenWithParams(data.hide.move).OnComplete(() =>
        {
            moveTweener = null;
        });
    }

    /// <summary>
    /// Picks the target from the runtime type of tweenParams: fade drives the canvas group alpha,
    /// scale drives scaleRoot, and move drives moveRoot's anchored position without snapping. Delay
    /// and ease are then applied the same way to all three.
    /// </summary>
    private Tweener CreateTweenWithParams(TweenParams tweenParams)
    {
        Tweener tweener = null;
        if (tweenParams is FadeParams)
        {
            FadeParams fadeParams = tweenParams as FadeParams;
            tweener = canvasGroup.DOFade(fadeParams.target, tweenParams.duration);
        }
        else if (tweenParams is ScaleParams)
        {
            ScaleParams scaleParams = tweenParams as ScaleParams;
            tweener = scaleRoot.DOScale(scaleParams.target, tweenParams.duration);
        }
        else if (tweenParams is MoveParams)
        {
            MoveParams moveParams = tweenParams as MoveParams;
            tweener = moveRoot.DOAnchorPos(moveParams.target, tweenParams.duration, false);
        }
        
        tweener.SetDelay(tweenParams.delay);
        // INTERNAL_Custom marks that the ease comes from the params' AnimationCurve rather than a
        // built-in ease.
        if (tweenParams.ease == Ease.INTERNAL_Custom)
        {
            tweener.SetEase(tweenParams.curve);
        }
        else
        {
            tweener.SetEase(tweenParams.ease);
        }
        
        return tweener;
    }
}

/*
 * Plays a popup showing how far a counter has moved: a signed label with the difference between a
 * target's integer and actualInteger, plus pooled particles that fly into the target's view.
 * CreateListeners subscribes to integer changes on a meta or proposal target. The first change
 * unsubscribes, stops any running animation and waits a frame before spawning particles, tweening
 * the label and building one sequence per particle. Each particle that lands goes back to its
 * pool, plays a sound and marks the target new. ChangeValue starts when the first particle lands
 * and lasts until the last one lands, and the popup entity is flagged destroyed once every
 * particle sequence has finished.
 */
using DG.Tweening;
using Entitas;
using Sirenix.OdinInspector;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;

using Object = UnityEngine.Object;

public class IntegerDynamicPopupBehaviour : MonoBehaviour, IEventListener, IMetaIntegerListener, IProposalIntegerListener
{
    private const float SCORE_CHANGE_RATE = 1f / 30f;

    [SerializeField] [Space] [Required] private RectTransform particlesRoot = null;
    [SerializeField] [Space] [Required] private TextMeshProUGUI deltaValueLabel = null;

    private UiEntity popupEntity = null;
    private ObjectPool particlesPool = null;
    /// <summary>
    /// Holds the particles still on screen; completion callbacks remove their own entry, so StopAll
    /// only returns particles that have not landed yet.
    /// </summary>
    private List<GameObject> particles = null;
    private Sequence dynamicsSequence = null;
    private List<Sequence> moveSequences = null;
    /// <summary>
    /// Coroutine handles are kept so StopAll can stop whichever of them is still pending.
    /// </summary>
    private IEnumerator valueChangeCoroutine = null;
    private IEnumerator runOnNextFrameCoroutine = null;
    private UiContext uiContext;

    private void Awake()
    {
        particles = new List<GameObject>();
        moveSequences = new List<Sequence>();

        uiContext = Contexts.sharedInstance.ui;
    }

    public void CreateListeners(IEntity entity)
    {
        popupEntity = (UiEntity)entity;

        var targetEntity = popupEntity.integerDynamicTarget.value;
        if (targetEntity is MetaEntity metaEntity)
        {
            metaEntity.AddMetaIntegerListener(this);
        }
        else if (targetEntity is ProposalEntity proposalEntity)
        {
            proposalEntity.AddProposalIntegerListener(this);
        }

        // If the target already differs when the popup is bound, the animation starts at once
        // instead of waiting for the next change event.
        if (targetEntity.integer.value != targetEntity.actualInteger.value)
        {
            OnInteger(targetEntity, targetEntity.integer.value);
        }
    }

    public void DestroyListeners()
    {
        var targetEntity = popupEntity.integerDynamicTarget.value;
        if (targetEntity is MetaEntity metaEntity)
        {
            metaEntity.RemoveMetaIntegerListener(this, false);
        }
        else if (targetEntity is ProposalEntity proposalEntity)
        {
            proposalEntity.RemoveProposalIntegerListener(this, false);
        }

        StopAll();
    }

    public void OnInteger(MetaEntity entity, int value)
    {
        OnInteger((IIntegerDynamic)entity, value);
    }

    public void OnInteger(ProposalEntity entity, int value)
    {
        OnInteger((IIntegerDynamic)entity, value);
    }

    private void OnInteger(IIntegerDynamic entity, int value)
    {
        // Unsubscribes before animating, so a popup reacts to a single change; later changes to
        // the target do not restart it.
        DestroyListeners();

        // Keeps the label invisible during the one-frame wait, until its text is filled in.
        deltaValueLabel.alpha = 0;

        runOnNextFrameCoroutine = OnIntegerOnNextFrame(entity, value);
        StartCoroutine(runOnNextFrameCoroutine);
    }

    private IEnumerator OnIntegerOnNextFrame(IIntegerDynamic entity, int value)
    {
        // Defers setup by at least one frame, so the rect sizes read below are taken after that
        // wait.
        yield return new WaitForSeconds(0f);
        runOnNextFrameCoroutine = null;

        // Drops the file extension from the configured path, because Resources.Load expects a path
        // without one.
        var path = Path.ChangeExtension(Data.IntegerDynamic.GetParticlePrefabPath(entity), null);
        var particlePrefab = Resources.Load<RectTransform>(path);
        particlesPool = PoolManager.Instance.PoolForObject(particlePrefab.gameObject);

        var rootAreaRect = particlesRoot.rect;
        // Keeps every particle fully inside the root; a 400 px root and a 40 px particle give a
        // radius of 200 - 20 = 180.
        var particleSphereRadiusPixels = rootAreaRect.width / 2f - particlePrefab.rect.width / 2f;
        var particlesCount = Data.IntegerDynamic.GetParticlesCount(entity);
        for (var i = 0; i < particlesCount; i++)
        {
            var particle = particlesPool.Pop();
            particle.transform.SetParent(particlesRoot, false);
            particle.transform.localScale = Vector3.one;
            particle.transform.localRotation = Quaternion.identity;
            particle.transform.localPosition = Random.insideUnitCircle * particleSphereRadiusPixels;
            // Each particle sits 10 units further back in z than the one before: i = 0 gives -40,
            // i = 2 gives -60.
            particle.transform.SetLocalPositionZ(-40 - i * 10);
            particles.Add(particle);
        }

        // With the format "+0;-#" a gain of 5 shows "+5", a loss of 3 shows "-3", and zero falls
        // into the first section as "+0".
        deltaValueLabel.text = (entity.integer.value - entity.actualInteger.value).ToString("+0;-#");
        deltaValueLabel.alpha = 1;
        deltaValueLabel.rectTransform.anchoredPosition = Vector2.zero;
        deltaValueLabel.rectTransform.localScale = Vector3.zero;

        // The label scales in over 1 s, rises 100 px over 0.5 s and fades out over 0.2 s. When it
        // finishes it clears its own field, so StopAll does not kill a completed sequence.
        dynamicsSequence = DOTween.Sequence()
            .Append(deltaValueLabel.rectTransform.DOScale(Vector3.one, 1f))
            .Append(deltaValueLabel.rectTransform.DOAnchorPos(Vector2.up * 100f, .5f))
            .Append(deltaValueLabel.DOFade(0, .2f))
            .AppendCallback(() => dynamicsSequence = null);

        float firstParticleFlyEndTime = 0;
        float allParticlesFlyEndTime = 0;
        for (var i = 0; i < particles.Count; i++)
        {
            var particleRef = particles[i];
            var particleTintTarget = particleRef.GetComponent<ITintTarget>();
            var tintColor = particleTintTarget.Tint;
            tintColor.a = 0;
            particleTintTarget.Tint = tintColor;
            var particleTransform = (RectTransform)particleRef.transform;
            particleTransform.localScale = Vector3.zero;

            // Staggers start times from 0.2 s up to just under 0.7 s; with 5 particles the delays
            // are 0.2, 0.3, 0.4, 0.5 and 0.6 s.
            var itemDelay = Mathf.Lerp(0.2f, 0.7f, i / (float)particles.Count);
            var moveSequence = DOTween.Sequence();
            moveSequences.Add(moveSequence);
            moveSequence
                .AppendInterval(itemDelay)
                .Append(particleTintTarget.DOFade(1, .3f))
                .Join(particleTransform.DOScale(1, .3f))
                .Append(particleTransform.DOPunchAnchorPos(Vector2.down * 100f, .3f, 0, 0f).SetEase(Ease.InCubic))
                .Append(particleTransform.DOMove(entity.view.value.GetPosition(), .3f).SetEase(Ease.Linear))
                .AppendCallback(() =>
                {
                    entity.isNew = true;
                    ObjectPoolHelper.ReturnToPool(particleRef);
                    particles.Remove(particleRef);

                    var soundPath = Data.IntegerDynamic.GetParticleSoundPath(entity);
                    Services.sharedInstance.SoundService.PlaySound(soundPath);

                    moveSequences.Remove(moveSequence);
                    moveSequence = null;

                    // With zero particles no sequence is created, so this callback never runs and
                    // the popup is not flagged here.
                    if (moveSequences.Count == 0)
                    {
                        popupEntity.isDestroyed = true;
                    }
                });

            if (i == 0)
            {
                // Landing time is delay plus fade-in, punch and move (0.3 s each); with 5
                // particles the first lands at 1.1 s and the last at 1.5 s, so the value change
                // waits 1.1 s and lasts 0.4 s.
                firstParticleFlyEndTime = itemDelay + .3f + .3f + .3f;
            }

            if (i == particles.Count - 1)
            {
                allParticlesFlyEndTime = itemDelay + .3f + .3f + .3f;
            }
        }

        valueChangeCoroutine = ChangeValue(entity, firstParticleFlyEndTime, allParticlesFlyEndTime - firstParticleFlyEndTime);
        StartCoroutine(valueChangeCoroutine);
    }

    private IEnumerator ChangeValue(IIntegerDynamic targetEntity, float delay, float duration)
    {
        yield return new WaitForSeconds(delay);

        // Passes the target's current actualInteger and the computed duration to its change-value
        // component, which carries the counter update.
        targetEntity.ReplaceIntegerDynamicChangeValue(targetEntity.actualInteger.value, 0, duration);
    }

    /// <summary>
    /// Kills the label and particle tweens, returns unlanded particles to the pool and stops both
    /// pending coroutines; it runs from DestroyListeners.
    /// </summary>
    private void StopAll()
    {
        if (dynamicsSequence != null)
        {
            dynamicsSequence.Kill();
        }

        foreach (var moveSequence in moveSequences)
        {
            if (moveSequence != null)
            {
                moveSequence.Kill();
            }
        }

        foreach (var particle in particles)
        {
            ObjectPoolHelper.ReturnToPool(particle);
        }
        particles.Clear();

        if (valueChangeCoroutine != null)
        {
            StopCoroutine(valueChangeCoroutine);
        }

        if (runOnNextFrameCoroutine != null)
        {
            StopCoroutine(runOnNextFrameCoroutine);
        }
    }
}

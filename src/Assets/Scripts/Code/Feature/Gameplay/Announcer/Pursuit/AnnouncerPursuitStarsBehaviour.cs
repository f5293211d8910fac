/*
 * Shows one star image per level value of the bound UI entity, taking them from a pool and placing
 * them under starsRoot, and makes the last star blink. OnLevel reconciles the star list with the
 * wanted count and restarts the blink. Level removal and OnEnable call it with the entity's level,
 * or with 0. The list and pool are created in Awake, which runs before any OnLevel call.
 */
using Entitas;

using DG.Tweening;

using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;


public class AnnouncerPursuitStarsBehaviour : MonoBehaviour, IEventListener, IUiLevelListener, IUiLevelRemovedListener
{
    [SerializeField] [Space] private RectTransform starsRoot = null;
    [SerializeField] private Image starPrefab = null;

    private List<Image> stars;
    private ObjectPool starsPool;

    /// <summary>
    /// This infinite blink loop targets the last star's Image, so it is killed before the list
    /// changes.
    /// </summary>
    private Tween lastStarBlinkTween;

    private UiEntity announcerEntity;


    public void CreateListeners(IEntity entity)
    {
        announcerEntity = (UiEntity)entity;
        announcerEntity.AddUiLevelListener(this);
        announcerEntity.AddUiLevelRemovedListener(this);

        OnLevel(announcerEntity, announcerEntity == null || !announcerEntity.hasLevel ? 0 : announcerEntity.level.value);
    }

    public void DestroyListeners()
    {
        announcerEntity.RemoveUiLevelListener(this);
        announcerEntity.RemoveUiLevelRemovedListener(this);
    }

    public void OnLevel(UiEntity entity, int value)
    {
        // The blinking star may stay in use, so its colour is reset to opaque white before the
        // blink is killed.
        if (lastStarBlinkTween != null)
        {
            stars[stars.Count - 1].color = Color.white;
            lastStarBlinkTween.Kill(false);
            lastStarBlinkTween = null;
        }

        // Extra stars are removed from the front: going from 5 to 3 drops the first two, and the
        // new last star blinks.
        while (stars.Count > value)
        {
            ObjectPoolHelper.ReturnToPool(stars[0].gameObject);
            stars.RemoveAt(0);
        }

        while (stars.Count < value)
        {
            GameObject starObj = starsPool.Pop();
            starObj.transform.SetParent(starsRoot, false);
            starObj.transform.localPosition = Vector3.zero;
            starObj.transform.localScale = Vector3.one;
            stars.Add(starObj.GetComponent<Image>());
        }

        // A level of 0 hides the whole root.
        starsRoot.gameObject.SetActive(value > 0);

        if (value > 0)
        {
            var lastStar = stars[stars.Count - 1];
            var white = Color.white;
            white.a = 0f;
            lastStar.color = white;

            // The star is hidden for 0.3 s, shown, visible for 0.3 s, then hidden again; the -1
            // loop repeats this forever at about 0.62 s per cycle.
            lastStarBlinkTween = DOTween.Sequence()
                .AppendInterval(0.3f)
                .Append(lastStar.DOFade(1f, 0.01f))
                .AppendInterval(0.3f)
                .Append(lastStar.DOFade(0f, 0.01f))
                .SetLoops(-1);
        }
    }
    
    public void OnLevelRemoved(UiEntity entity)
    {
        OnLevel(announcerEntity, 0);
    }


    private void Awake()
    {
        starsPool = PoolManager.Instance.PoolForObject(starPrefab.gameObject);
        stars = new List<Image>();
    }

    private void OnEnable()
    {
        // With no entity bound yet, or no level component, the stars are cleared.
        var value = announcerEntity == null || !announcerEntity.hasLevel ? 0 : announcerEntity.level.value;
        OnLevel(announcerEntity, value);
    }
}

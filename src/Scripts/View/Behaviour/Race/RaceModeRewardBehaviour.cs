/*
 * Toggles between a default view and a reward view on each game mode change, based on how many
 * achieved rewards are not yet discovered. While rewards exist, it shows a pooled league-shine
 * effect under vfxRoot. Awake builds the pool, OnGameMode takes at most one effect from it, and
 * DestroyListeners returns that effect.
 */
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;

public sealed class RaceModeRewardBehaviour : SerializedMonoBehaviour, IEventListener, IGameGameModeListener
{
    [SerializeField]
    private GameObject defaultRoot;
    [SerializeField]
    private GameObject rewardRoot;
    [SerializeField]
    private RectTransform vfxRoot;
    
    [SerializeField]
    private HangarButtonsBehaviour buttons;

    private GameEntity modeEntity;

    private ObjectPool vfxPool;
    private GameObject vfxCopy;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modeEntity = (GameEntity) entity;
        
        modeEntity.AddGameGameModeListener(this);
        
        if (modeEntity.hasGameMode)
        {
            OnGameMode(modeEntity, modeEntity.gameMode.value);
        }
    }

    public void DestroyListeners()
    {
        modeEntity.RemoveGameGameModeListener(this);

        if (vfxCopy != null)
        {
            ObjectPoolHelper.ReturnToPool(vfxCopy);
            vfxCopy = null;
        }
    }

    public void OnGameMode(GameEntity entity, GameMode value)
    {
        var count = Data.Rank.AchievedNotDiscoveredRewardsCount;

        var hasRewards = count > 0;
        
        defaultRoot.SetActive(!hasRewards);
        rewardRoot.SetActive(hasRewards);

        // The null check keeps repeated mode changes from popping a second effect while one is
        // held.
        if (hasRewards && vfxCopy == null)
        {
            vfxCopy = vfxPool.Pop();
            // A pooled object may keep an earlier parent's transform, so position, scale and
            // rotation are reset; being the first sibling draws it behind the other children.
            vfxCopy.transform.SetParent(vfxRoot, false);
            vfxCopy.transform.SetAsFirstSibling();
            vfxCopy.transform.localPosition = Vector3.zero;
            vfxCopy.transform.localScale = Vector3.one;
            vfxCopy.transform.localRotation = Quaternion.identity;
        }
    }

    private void Awake()
    {
        var prefab = Resources.Load<GameObject>("Prefabs/" + Data.Assets.uiVfx[UiVfxType.LeagueShine]);

        vfxPool = PoolManager.Instance.PoolForObject(prefab);
    }

    public void SetLeaguesState()
    {
        buttons.SetLeaguesState();
    }
}

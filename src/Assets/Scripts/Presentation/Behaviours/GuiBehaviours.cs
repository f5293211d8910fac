/*
 * Drives the league screen's views from league-context events. Each behaviour is wired to an
 * entity through CreateListeners and unhooked through DestroyListeners. Link views are reparented
 * under a scroll root, and the scroll jumps to the end when the current rank falls in a link's
 * window. The rank view is placed under the link whose window holds the rank, and the rank integer
 * is mirrored into a label. Border medals are parented under their own link, and the border level
 * is shown as a roman numeral; the two medal behaviours also unhook themselves when their league
 * entity is destroyed.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class LeagueLinksScrollViewBehaviour : MonoBehaviour, IEventListener, IAnyLeagueLinkListener
{
    [SerializeField] ScrollRect rect;
    [SerializeField] Transform root;
    
    UiEntity screenEntity;
    LeagueEntity leagueListener;
   
    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity) entity;
        // A separate listener entity carries the "any" listener, so destroying it in
        // DestroyListeners is the whole teardown.
        leagueListener = Contexts.sharedInstance.league.CreateEntity();
        leagueListener.AddAnyLeagueLinkListener(this);
    }

    public void DestroyListeners()
    {
        leagueListener.Destroy();
    }

    public void OnAnyLeagueLink(LeagueEntity entity)
    {
        if (!entity.hasView) return;
        
        entity.view.value.SetParent(root, false);
        
        // The rank window is [actual - range, actual). For example, with actual 100 and range 20,
        // ranks 80 to 99 match and rank 100 does not.
        float rank = Contexts.sharedInstance.meta.rankEntity.integer.value;

        // The second clause covers the top of the chain: the last link of the last league has no
        // higher window, so any rank above its actual value also scrolls to the end.
        if ((rank < entity.leagueValue.actual && rank >= entity.leagueValue.actual - entity.leagueValue.range) ||
            (Data.Rank.leagueChain.LastItem().links.LastItem().actualValue == entity.leagueValue.actual && rank > entity.leagueValue.actual))
        {
            // A horizontal normalized position of 1 is the rightmost end of the scroll content.
            rect.horizontalNormalizedPosition = 1;
        }
    }
}

public class LeagueLinkRankBehaviour : MonoBehaviour, IEventListener, IAnyLeagueLinkRankListener
{
    [SerializeField] Transform root;

    LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        leagueEntity.AddAnyLeagueLinkRankListener(this);
    }

    public void DestroyListeners()
    {
        leagueEntity.RemoveAnyLeagueLinkRankListener(this);
    }

    public void OnAnyLeagueLinkRank(LeagueEntity entity)
    {
        // A rank view that already has a parent is skipped, so the first link whose window matches
        // claims it and later events leave it where it is.
        if (!entity.hasView || !leagueEntity.hasLeagueValue || entity.hasParent) return;

        int rank = Contexts.sharedInstance.meta.rankEntity.integer.value;

        // This is the same window test as the scroll view but without the last-link case, so a
        // rank at or above every link's actual value gets no parent here.
        if (rank < leagueEntity.leagueValue.actual && rank >= leagueEntity.leagueValue.actual - leagueEntity.leagueValue.range)
        {
            entity.AddParent(root, false);
        }
    }
}

public class LeagueLinkRankValueBehaviour : MonoBehaviour, IEventListener, IMetaIntegerListener
{
    [SerializeField] TextMeshProUGUI valueLabel;
    
    LeagueEntity leagueEntity;
    MetaEntity rankEntity;
    
    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        rankEntity = Contexts.sharedInstance.meta.rankEntity;
        rankEntity.AddMetaIntegerListener(this);
        
        // The current value is pushed once at setup so the label is filled before the first change
        // event arrives.
        OnInteger(rankEntity, rankEntity.integer.value);
    }

    public void DestroyListeners()
    {
        rankEntity.RemoveMetaIntegerListener(this);
    }

    public void OnInteger(MetaEntity entity, int value)
    {
        valueLabel.text = value.ToString();
    }
}

public class LeagueLinkMedalBehaviour : MonoBehaviour, IEventListener, IAnyLeagueBorderMedalListener
{
    [SerializeField] Transform root;

    LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        leagueEntity.AddAnyLeagueBorderMedalListener(this);

        // The destroy hook lets the behaviour unhook itself if the league entity dies before
        // DestroyListeners is called.
        leagueEntity.OnDestroyEntity += LeagueEntity_OnDestroyEntity;
    }

    public void DestroyListeners()
    {
        // DestroyListeners can run twice, once from the destroy hook and once from normal
        // teardown. Nulling leagueEntity makes the second call do nothing, and the has-check keeps
        // Remove from running on an absent listener component.
        if (leagueEntity != null)
        {
            if (leagueEntity.hasAnyLeagueBorderMedalListener)
            {
                leagueEntity.RemoveAnyLeagueBorderMedalListener(this);
            }

            leagueEntity.OnDestroyEntity -= LeagueEntity_OnDestroyEntity;
            leagueEntity = null;
        }
    }

    public void OnAnyLeagueBorderMedal(LeagueEntity entity, LeagueEntity handler)
    {
        // The medal event reaches every listener, so only the one whose own league entity is the
        // handler reparents the view.
        if (!entity.hasView || handler != leagueEntity) return;
        
        entity.view.value.SetParent(root, false);
    }

    void LeagueEntity_OnDestroyEntity(IEntity entity)
    {
        DestroyListeners();
    }
}

public class LeagueLinkMedalLevelBehaviour : MonoBehaviour, IEventListener, IBorderLevelListener
{
    [SerializeField] TextMeshProUGUI borderLevel;

    LeagueEntity leagueEntity;

    public void CreateListeners(IEntity entity)
    {
        leagueEntity = (LeagueEntity) entity;
        leagueEntity.AddBorderLevelListener(this);
        
        // The initial level is shown only when one is already set; otherwise the label waits for
        // the first event.
        if (leagueEntity.hasBorderLevel)
        {
            OnBorderLevel(leagueEntity, leagueEntity.borderLevel.level);
        }

        leagueEntity.OnDestroyEntity += LeagueEntity_OnDestroyEntity;
    }

    public void DestroyListeners()
    {
        if (leagueEntity != null)
        {
            if (leagueEntity.hasBorderLevelListener)
            {
                leagueEntity.RemoveBorderLevelListener(this);
            }

            leagueEntity.OnDestroyEntity -= LeagueEntity_OnDestroyEntity;
            leagueEntity = null;
        }
    }

    public void OnBorderLevel(LeagueEntity entity, int level)
    {
        // The level is formatted by RankRibbonBehaviour.ToRoman, so a level of 3, for example, is
        // shown in roman form.
        borderLevel.text = RankRibbonBehaviour.ToRoman(level);
    }

    void LeagueEntity_OnDestroyEntity(IEntity entity)
    {
        DestroyListeners();
    }
}

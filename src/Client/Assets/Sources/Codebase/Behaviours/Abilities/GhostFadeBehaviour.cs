/*
 * Fades a car's Spine skeleton and sprites while the car is ghosted, and spawns matching VFX.
 * Adding the ghost component stores its info, fades to the info's opacity and spawns the start and
 * idle effects. Removing it fades back to full alpha and spawns a destruction effect. Tweens are
 * tracked, so each new fade and DestroyListeners kill any fade still running first.
 */
using DG.Tweening;
using Entitas.Unity;
using System.Collections.Generic;

public sealed class GhostFadeBehaviour : UnityEngine.MonoBehaviour, IEventListener,
        ICarGhostListener, ICarGhostRemovedListener
{
    [UnityEngine.SerializeField]
    private UnityEngine.GameObject[] spritesRoots = null;
    [UnityEngine.SerializeField]
    private Spine.Unity.SkeletonAnimation animation = null;

    private CarEntity carEntity;
    /// <summary>
    /// Kept from OnGhost, because OnGhostRemoved reads its fade duration.
    /// </summary>
    private GhostAbilityInfo info;
    private AbilityContext abilityContext;
    /// <summary>
    /// Running tweens; each one removes itself on completion, so the list holds only active fades.
    /// </summary>
    private List<Tweener> tweeners;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.carEntity = (CarEntity)entity;
        this.carEntity.AddCarGhostListener(this);
        this.carEntity.AddCarGhostRemovedListener(this);

        this.abilityContext = Contexts.sharedInstance.ability;
        this.tweeners = new List<Tweener>();
    }

    public void DestroyListeners()
    {
        this.carEntity.RemoveCarGhostListener(this, true);
        this.carEntity.RemoveCarGhostRemovedListener(this, true);
        this.ClearTweeners();
    }

    public void OnGhost(CarEntity entity, GhostAbilityInfo info)
    {
        this.info = info;

        this.SetAlpha(true);

        AbilityEntity enterVfx = this.abilityContext.CreateEntity();
        enterVfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.GhostStart]);
        enterVfx.AddTimeRemaining(2.5F);
        enterVfx.AddParent(this.transform, false);
        enterVfx.AddPosition(this.carEntity.bodyPosition.value.GetPosition());
        enterVfx.AddHandler(this.carEntity);
        enterVfx.isDestroyOnTimeRemainingRemove = true;
    }

    public void OnGhostRemoved(CarEntity entity)
    {
        this.SetAlpha(false);

        AbilityEntity exitVfx = this.abilityContext.CreateEntity();
        exitVfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.GhostDestruction]);
        exitVfx.AddTimeRemaining(2.5F);
        exitVfx.AddParent(this.transform, false);
        // The exit effect is placed 5 units to the right of the body position.
        exitVfx.AddPosition(this.carEntity.bodyPosition.value.GetPosition() + (UnityEngine.Vector3.right * 5F));
        exitVfx.AddHandler(this.carEntity);
        exitVfx.isDestroyOnTimeRemainingRemove = true;
    }

    private void SetAlpha(bool isFadeOut)
    {
        // Killing earlier tweens first stops a fade-in and a fade-out from fighting over the same
        // alpha.
        this.ClearTweeners();

        // Fading out targets the ghost opacity, such as 0.3; fading back always targets 1.
        float targetAlpha = isFadeOut == true ? this.info.opacity : 1F;

        if (this.animation != null)
        {
            Tweener animationTweener = DOTween.To(() => this.animation.skeleton.A,
                   x => this.animation.skeleton.A = x, targetAlpha, this.info.fadeDuration);
            animationTweener.OnComplete(() => this.tweeners.Remove(animationTweener));
            this.tweeners.Add(animationTweener);
        }

        for (int i = 0, length = this.spritesRoots.Length; i < length; i++)
        {
            // Children are collected on every fade, so sprites added since the last fade are
            // included.
            UnityEngine.SpriteRenderer[] sprites =
                    this.spritesRoots[i].GetComponentsInChildren<UnityEngine.SpriteRenderer>();
            for (int j = 0, jLength = sprites.Length; j < jLength; j++)
            {
                Tweener spriteTweener = sprites[j].DOFade(targetAlpha,  this.info.fadeDuration);
                spriteTweener.OnComplete(() => this.tweeners.Remove(spriteTweener));
                this.tweeners.Add(spriteTweener);
            }
        }

        // The idle effect lasts for the whole ghost duration and is created only on fade-out.
        if (isFadeOut == true)
        {
            AbilityEntity idleVfx = this.abilityContext.CreateEntity();
            idleVfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.GhostIdle]);
            idleVfx.AddTimeRemaining(this.info.duration);
            idleVfx.AddParent(this.transform, false);
            idleVfx.AddPosition(this.carEntity.bodyPosition.value.GetPosition());
            idleVfx.AddHandler(this.carEntity);
            idleVfx.isDestroyOnTimeRemainingRemove = true;
        }
    }

    private void ClearTweeners()
    {
        // Kill does not complete a tween, so no OnComplete removal runs during this loop and the
        // cached length stays valid.
        for (int i = 0, length = this.tweeners.Count; i < length; i++)
        {
            this.tweeners[i].Kill();
        }

        this.tweeners.Clear();
    }
}

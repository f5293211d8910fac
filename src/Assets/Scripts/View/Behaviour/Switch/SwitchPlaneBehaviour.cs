/*
 * Plays a shrink, swap and grow transition for a UI entity when its switch event fires. The root
 * scales to zero, the game state is replaced while the plane is hidden, the root scales back, and
 * the UI entity is then marked destroyed. CreateListeners must run before OnSwitch, since it
 * caches the entity and the sound service that the sequence callbacks use.
 */
using DG.Tweening;
using UnityEngine;

public sealed class SwitchPlaneBehaviour : MonoBehaviour, IEventListener, ISwitchListener
{
    [SerializeField]
    private Transform root;
    [SerializeField]
    private float switchDuration = 0.5f;

    private UiEntity uiEntity;
    private GameEntity gameListener;
    private SoundService soundService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        uiEntity.AddSwitchListener(this);
        
        soundService = Services.sharedInstance.SoundService;
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveSwitchListener(this);
    }

    public void OnSwitch(UiEntity entity, GameState gameState)
    {
        // The steps run strictly in order; with the default 0.5 s duration the whole transition
        // takes 0.5 + 0.25 + 0.25 + 0.5 = 1.5 s.
        var sequence = DOTween.Sequence();
        
        sequence.AppendCallback(() =>
        {
            soundService.PlaySound("ui_screens_start_flags_forwards");
        });
        
        sequence.Append(root.DOScale(0, switchDuration)).SetEase(Ease.Linear);
        
        sequence.AppendInterval(0.25f);
        
        sequence.AppendCallback(() =>
        {
            Contexts.sharedInstance.game.ReplaceGameState(gameState);
        });
        
        sequence.AppendInterval(0.25f);
        
        sequence.AppendCallback(() =>
        {
            soundService.PlaySound("ui_screens_start_flags_backwards");
        });
        
        sequence.Append(root.DOScale(1, switchDuration)).SetEase(Ease.Linear);
        
        sequence.AppendCallback(() =>
        {
            uiEntity.isDestroyed = true;
        });
    }
}

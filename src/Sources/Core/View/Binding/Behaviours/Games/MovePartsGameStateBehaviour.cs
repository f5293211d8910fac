/*
 * Moves UI parts to set anchored positions for each game state. A listener entity created in the
 * game context receives every game-state change. Each part that has an entry for the new state has
 * its running tweens stopped and is tweened to the target X and Y over its own duration. The
 * update made at creation places the parts directly instead of animating them.
 */
using Entitas;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class MovePartsGameStateBehaviour : SerializedMonoBehaviour, IEventListener, IAnyGameStateListener
{
    [SerializeField]
    private List<MovePart> parts;

    private struct MovePart
    {
        public RectTransform movePart;
        public float duration;
        public Dictionary<GameState, MoveStateInfo> info;
    }

    private struct MoveStateInfo
    {
        public float moveX;
        public float moveY;
    }

    GameEntity gameListener;

    public void CreateListeners(IEntity entity)
    {
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyGameStateListener(this);
        // Puts the parts in place for the current state at once, with no animation.
        OnAnyGameState(Contexts.sharedInstance.game.gameStateEntity, Contexts.sharedInstance.game.gameState.state, true);
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public void OnAnyGameState(GameEntity entity, GameState state)
    {
        OnAnyGameState(entity, state, false);
    }

    private void OnAnyGameState(GameEntity entity, GameState state, bool isImmediate)
    {
        foreach (var item in parts)
        {
            MoveStateInfo info;
            if (item.info.TryGetValue(state, out info))
            {
                // Stops earlier tweens, so a quick second state change does not fight a move that
                // is still running.
                item.movePart.DOKill();
                if (!isImmediate)
                {
                    // X and Y are tweened separately but with the same duration, so they finish
                    // together.
                    item.movePart.DOAnchorPosX(info.moveX, item.duration);
                    item.movePart.DOAnchorPosY(info.moveY, item.duration);
                }
                else
                {
                    item.movePart.anchoredPosition = new Vector2(info.moveX, info.moveY);
                }
            }
        }
    }
}

/*
 * Passes game state changes to every IStateTweenable component on a list of objects. A helper game
 * entity hosts the Any listener while the listeners exist. Later state changes are passed on as
 * animated tweens.
 */
using Entitas.CodeGeneration.Attributes;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

public class StateDependentTweenBehaviour : SerializedMonoBehaviour, IEventListener, IAnyGameStateListener
{
    [SerializeField]
    private List<GameObject> tweenableObjects;

    private GameEntity gameListener;

    public void CreateListeners(Entitas.IEntity entity)
    {
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyGameStateListener(this);
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public void OnAnyGameState(GameEntity entity, GameState state)
    {
        foreach (var gameObject in tweenableObjects)
        {
            // Components are fetched for each event, so tweenables added at runtime are included.
            var tweenables = gameObject.GetComponents<IStateTweenable>();
            foreach (var tweenable in tweenables)
            {
                tweenable.TweenByState(state, false);
            }
        }
    }

    private void OnEnable()
    {
        // The true call snaps the tween components to their default values, and the false call
        // then animates them from there to the current state.
        TweenByState(Contexts.sharedInstance.game.gameState.state, true);
        TweenByState(Contexts.sharedInstance.game.gameState.state, false);
    }

    public void TweenByState(GameState state, bool isDefault = false)
    {
        foreach (var gameObject in tweenableObjects)
        {
            var tweenables = gameObject.GetComponents<IStateTweenable>();
            foreach (var tweenable in tweenables)
            {
                tweenable.TweenByState(state, isDefault);
            }
        }
    }
}

/*
 * Shows or hides objects by game state. A listener entity in the game context receives each state
 * change, and the object list set up for that state is applied, making each object active or
 * inactive from its flag. A state with no entry leaves every object as it is.
 */
using Entitas;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

public class ObjectsGameStateBehaviour : SerializedMonoBehaviour, IEventListener, IAnyGameStateListener
{ 
    [SerializeField]
    private Dictionary<GameState, List<StateDependentObject>> stateDependentObjectsDictionary;

    private struct StateDependentObject
    {
        public GameObject gameObject;
        public bool isActive;
    }

    GameEntity gameListener;

    public void CreateListeners(IEntity entity)
    {
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyGameStateListener(this);
        // Applies the current state at creation, so the objects match before any change event.
        OnAnyGameState(Contexts.sharedInstance.game.gameStateEntity, Contexts.sharedInstance.game.gameState.state);
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public void OnAnyGameState(GameEntity entity, GameState state)
    {
        List<StateDependentObject> stateDependentObjects = new List<StateDependentObject>();
        if (stateDependentObjectsDictionary.TryGetValue(state, out stateDependentObjects))
        {
            foreach (var item in stateDependentObjects)
            {
                // Only the objects listed for the new state are touched; objects listed for other
                // states keep what they had.
                item.gameObject.SetActive(item.isActive);
            }
        }
    }
}

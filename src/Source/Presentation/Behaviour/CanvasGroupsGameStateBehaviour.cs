/*
 * Fades UI canvas groups in and out to follow the current game state. A listener entity made in
 * CreateListeners gets each game-state change. The new state is looked up in the inspector-edited
 * dictionary, and each canvas group listed for it goes fully visible or invisible. Its raycast
 * blocking follows the same flag. The first pass, run at registration, sets alpha at once instead
 * of tweening.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public class CanvasGroupsGameStateBehaviour : SerializedMonoBehaviour, IEventListener, IAnyGameStateListener {

	/// <summary>
	/// Only states that are keys here have any effect; a state with no entry leaves every canvas
	/// group as it was.
	/// </summary>
	[SerializeField] private Dictionary<GameState, List<StateDependentCanvasGroup>> stateDependentCanvasGroupsDictionary;

	private GameEntity gameListener;


	public void CreateListeners(IEntity entity) {
		gameListener = Contexts.sharedInstance.game.CreateEntity();
		gameListener.AddAnyGameStateListener(this);
		OnAnyGameState(Contexts.sharedInstance.game.gameStateEntity, Contexts.sharedInstance.game.gameState.state, true);
	}

	public void DestroyListeners() {
		gameListener.Destroy();
	}

	public void OnAnyGameState(GameEntity entity, GameState state) {
		OnAnyGameState(entity, state, false);
	}

	public void OnAnyGameState(GameEntity entity, GameState state, bool isImmediate) {
		List<StateDependentCanvasGroup> stateDependentCanvasGroups = new List<StateDependentCanvasGroup>();
		if (!stateDependentCanvasGroupsDictionary.TryGetValue(state, out stateDependentCanvasGroups)) {
			return;
		}

		foreach (StateDependentCanvasGroup stateDependentCanvasGroup in stateDependentCanvasGroups) {
			// Any fade still running is stopped, so quick state changes do not leave two tweens
			// fighting over the same alpha.
			stateDependentCanvasGroup.canvasGroup.DOKill();
			if (!isImmediate) {
				stateDependentCanvasGroup.canvasGroup.DOFade(!stateDependentCanvasGroup.isActive ? 0.0f : 1.0f, stateDependentCanvasGroup.duration);
			}
			else {
				stateDependentCanvasGroup.canvasGroup.alpha = !stateDependentCanvasGroup.isActive ? 0.0f : 1.0f;
			}

			stateDependentCanvasGroup.canvasGroup.blocksRaycasts = stateDependentCanvasGroup.isActive;
		}
	}

	struct StateDependentCanvasGroup {
		public CanvasGroup canvasGroup;
		public bool isActive;
		public float duration;
	}
}

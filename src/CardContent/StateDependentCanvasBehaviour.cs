/*
 * Turns raycast blocking of the object's CanvasGroup on or off for each game state as configured;
 * states missing from the dictionary leave it unchanged.
 */
using Entitas.CodeGeneration.Attributes;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasGroup))]
public class StateDependentCanvasBehaviour : SerializedMonoBehaviour, IStateTweenable
{
    [SerializeField]
    private Dictionary<GameState, bool> paramsDictionary;

    /// <summary>
    /// GetComponent runs on every access; RequireComponent keeps the CanvasGroup present.
    /// </summary>
    private CanvasGroup CanvasGroup => GetComponent<CanvasGroup>();

    public void TweenByState(GameState state, bool isImmediately)
    {
        bool value = false;
        if (paramsDictionary.TryGetValue(state, out value))
        {
            if (CanvasGroup.blocksRaycasts == value)
            {
                return;
            }
            CanvasGroup.blocksRaycasts = value;
        }
    }
}

using UnityEngine;

/// <summary>
/// Callback OnAnyTutorial, giving a GameEntity and a TutorialStepType.
/// </summary>
public interface IAnyTutorialListener {
    void OnAnyTutorial(GameEntity entity, TutorialStepType type);
}

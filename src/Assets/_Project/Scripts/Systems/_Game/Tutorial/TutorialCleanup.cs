/*
 * At cleanup flags each tutorial entity whose step is Finish as destroyed, looping over a
 * GetEntities array snapshot.
 */
using Entitas;

public sealed class TutorialCleanupSystem : ICleanupSystem {

    private readonly IGroup<GameEntity> tutorials;

    public TutorialCleanupSystem(Contexts contexts, Services services) {
        tutorials = contexts.game.GetGroup(GameMatcher.Tutorial);
    }

    public void Cleanup() {
        foreach (GameEntity tutorialEntity in tutorials.GetEntities()) {
            if(tutorialEntity.tutorial.type == TutorialStepType.Finish) {
                tutorialEntity.isDestroyed = true;
            }
        }
    }
}

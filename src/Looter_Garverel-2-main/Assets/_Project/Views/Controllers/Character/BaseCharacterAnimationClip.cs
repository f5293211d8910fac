/*
 * Base for character reactions: it holds the skeleton, contexts and car each clip acts on.
 * Subclasses subscribe in CreateListeners and undo that in DestroyListeners.
 */
using Spine.Unity;

public abstract class BaseCharacterAnimationClip
{
    protected readonly SkeletonAnimation animation;
    protected readonly Contexts contexts;
    protected readonly CarEntity characterCar;

    public abstract void CreateListeners();
    public abstract void DestroyListeners();

    public BaseCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar)
    {
        this.animation = animation;
        this.contexts = contexts;
        this.characterCar = characterCar;
    }
}

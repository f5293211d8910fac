/*
 * Varies the idle loop: each time an idle variation completes, it picks the next one by weight and
 * starts it looping on the shared track. The clip acts as its own weight provider for
 * ProbabilityCalculator, with car_idle weighted 3 and the two other idles 1 each.
 */
using System.Linq;
using Spine;
using Spine.Unity;

public class IdleCharacterAnimationClip : BaseCharacterAnimationClip, IWeightProvider
{
    private readonly Spine.Animation[] variationClips;
    private readonly int[] variationWeights;

    public IdleCharacterAnimationClip(SkeletonAnimation animation, Contexts contexts, CarEntity characterCar) 
                                                    : base(animation, contexts, characterCar)
    {
        variationClips = new []
        {
            animation.skeleton.data.FindAnimation("car_idle"),
            animation.skeleton.data.FindAnimation("car_idle_woohoo"),
            animation.skeleton.data.FindAnimation("car_idle_foolish"),
        };
        // The indices match variationClips, and the weights sum to 5.
        variationWeights = new[] {3, 1, 1};
    }

    public override void CreateListeners()
    {
        animation.AnimationState.Complete += AnimationState_OnComplete;
    }
    
    public override void DestroyListeners()
    {
        animation.AnimationState.Complete -= AnimationState_OnComplete;
    }
    
    public int Count()
    {
        return variationWeights.Length;
    }

    public int GetWeightAtIdx(int idx)
    {
        return variationWeights[idx];
    }

    private void AnimationState_OnComplete(TrackEntry trackEntry)
    {
        // Completions of emotions or place animations are ignored, so only idles chain into
        // another idle.
        if (!variationClips.Contains(trackEntry.animation))
            return;

        var weightChoice = ProbabilityCalculator.GetChoiceIndexWithWeights(this);
        // Unlike the emotions, this sets a looping idle directly rather than queuing it.
        animation.State.SetAnimation(CharacterAnimationBehaviour.TrackCar, variationClips[weightChoice], true);
    }
}

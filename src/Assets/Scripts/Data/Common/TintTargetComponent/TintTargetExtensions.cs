/*
 * Adds a DOTween fade to any ITintTarget by tweening only the alpha of its Tint.
 */
using DG.Tweening;

public static class TintTargetExtensions
{
	public static Tweener DOFade(this ITintTarget target, float endValue, float duration)
	{
		// Reads the current tint on each step and writes back only alpha, so colour changes made
		// during the fade are kept.
		return DOTween.To(() => target.Tint.a, alpha =>
		{
			var tint = target.Tint;
			tint.a = alpha;
			target.Tint = tint;
		}, endValue, duration);
	}
}

using DG.Tweening;
using UnityEngine;

// Scales a target out and back. A bounce asked for while one runs is skipped, or restarts it when restart is true.
public sealed class BounceTweenScale {
	Sequence bounce;

	public void RunBounceScale(Transform target, ScaleFeedbackData toScale, ScaleFeedbackData backScale, bool restart = false) {
		if (bounce != null) {
			if (!restart) {
				return;
			}
			bounce.Kill();
		}
		bounce = DOTween.Sequence()
			.Append(target.DOScale(toScale.toScale, toScale.durationScale).SetEase(toScale.ease))
			.Append(target.DOScale(backScale.toScale, backScale.durationScale).SetEase(backScale.ease))
			.OnComplete(() => bounce = null);
	}
}

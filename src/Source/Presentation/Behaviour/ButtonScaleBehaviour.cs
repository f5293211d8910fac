using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

// Presses the button down and back when it is clicked (while this behaviour is enabled).
public sealed class ButtonScaleBehaviour : MonoBehaviour, IPointerClickHandler {
	[SerializeField]
	private Transform target;
	[SerializeField]
	private float pressedScale = 0.9f;
	[SerializeField]
	private float duration = 0.1f;

	public void OnPointerClick(PointerEventData eventData) {
		Transform scaled = target != null ? target : transform;
		scaled.DOKill();
		DOTween.Sequence()
			.Append(scaled.DOScale(pressedScale, duration))
			.Append(scaled.DOScale(1f, duration));
	}
}

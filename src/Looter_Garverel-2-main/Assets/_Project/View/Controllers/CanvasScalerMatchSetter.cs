/*
 * Switches the canvas scaler between matching width and matching height based on the canvas aspect
 * ratio. It checks every frame, but only recomputes when the canvas size has changed.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasScaler))]
public class CanvasScalerMatchSetter : MonoBehaviour
{
    [SerializeField]
    private float minAspectToWidthScale;

    private CanvasScaler canvasScaler;
    private RectTransform canvasTransform;

    private Vector2 previousCanvasSize;
    
    private void Awake()
    {
        canvasScaler = GetComponent<CanvasScaler>();
        canvasTransform = GetComponent<RectTransform>();
    }

    private void OnEnable()
    {
        RefreshMatch();
    }

    private void Update()
    {
        RefreshMatch();
    }

    private void RefreshMatch()
    {
        // previousCanvasSize starts at zero, so the first call recomputes unless the canvas itself
        // is zero-sized.
        if (Mathf.Approximately(previousCanvasSize.x, canvasTransform.sizeDelta.x) &&
            Mathf.Approximately(previousCanvasSize.y, canvasTransform.sizeDelta.y)) return;

        var aspectRatio = canvasTransform.sizeDelta.x / canvasTransform.sizeDelta.y;
        // A canvas narrower than the threshold matches width (0); otherwise it matches height (1).
        // For example, a threshold of 1.5 and a 1080x1920 canvas give 0.5625, so width is matched.
        canvasScaler.matchWidthOrHeight = aspectRatio < minAspectToWidthScale ? 0f : 1f;
        
        previousCanvasSize = canvasTransform.sizeDelta;
    }
}

/*
 * Lays out and restyles one of two collection tabs. CreateListeners reads the tab's sibling index
 * to widen it toward its neighbour and to mirror the second tab's background. It then applies the
 * active or inactive look, and the UI entity's active flag events keep that look in sync. Clicking
 * the button only sets this tab's entity active.
 */
using Entitas;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class TabButtonBehaviour : MonoBehaviour, IEventListener,
    IUiActiveListener, IUiActiveRemovedListener
{
    private static readonly Color32 ColorActiveTitle = new Color32(250, 250, 250, 255);
    private static readonly Color32 ColorNoActiveTitle = new Color32(228, 133, 236, 255);
    
    private static readonly Color32 ColorActiveCount = new Color32(255, 169, 203, 255);
    private static readonly Color32 ColorNoActiveCount = new Color32(216, 115, 189, 255);

    /// <summary>
    /// Inactive tabs have their background and blackout tops lowered by this many pixels.
    /// </summary>
    private const float PixelsDropBackground = 17f;
    /// <summary>
    /// Widens the rect by 100 on the inner side. As a left offset it moves offsetMin.x to -100; as
    /// a right value it is negated into offsetMax.x = 100, pushing the right edge out.
    /// </summary>
    private const float PlusWidth = -100f;


    [Required]
    [Space]
    [SerializeField]
    private Button clickButton;

    [Required]
    [Space]
    [SerializeField]
    private Canvas canvas;

    [Required]
    [Space]
    [SerializeField]
    private RectTransform blackoutRoot;
    [Required]
    [SerializeField]
    private RectTransform shadowRoot;
    [Required]
    [SerializeField]
    private RectTransform backgroundRoot;
    [Required]
    [SerializeField]
    private RectTransform labelsRoot;

    [Required]
    [Space]
    [SerializeField]
    private TextMeshProUGUI textTitle;
    [Required]
    [SerializeField]
    private TextMeshProUGUI textCount;
    [Required]
    [SerializeField]
    private Material textActive;
    [Required]
    [SerializeField]
    private Material textNotActive;

    [Required]
    [Space]
    [SerializeField]
    private GameObject shineRoot;
    [Required]
    [SerializeField]
    private GameObject shineLeft;
    [Required]
    [SerializeField]
    private GameObject shineRight;


    private UiEntity uiEntity;

    private int idInParent;


    private void SetTabActive(bool isActive)
    {
        shadowRoot.gameObject.SetActive(isActive);
        blackoutRoot.gameObject.SetActive(!isActive);

        // The active tab draws above the inactive one (order 5 against 4), so its widened overlap
        // covers the neighbour.
        canvas.sortingOrder = (isActive) ? 5 : 4;

        // For an inactive tab, e.g., the top offset becomes -17, dropping the top edge of the
        // background and blackout by 17 pixels.
        var backgroundTop = (isActive) ? 0f : -PixelsDropBackground;
        SetTransformTop(backgroundRoot, backgroundTop);
        SetTransformTop(blackoutRoot, backgroundTop);

        var currentMaterial = (isActive) ? textActive : textNotActive;
        textTitle.fontMaterial = currentMaterial;
        textCount.fontMaterial = currentMaterial;

        textTitle.color = (isActive) ? ColorActiveTitle : ColorNoActiveTitle;
        textCount.color = (isActive) ? ColorActiveCount : ColorNoActiveCount;

        shineRoot.SetActive(isActive);
    }

    private void SetTransformLeft(RectTransform rectTransform, float left)
    {
        Vector2 offsetMin = rectTransform.offsetMin;
        offsetMin.x = left;
        rectTransform.offsetMin = offsetMin;
    }

    private void SetTransformRight(RectTransform rectTransform, float right)
    {
        Vector2 offsetMax = rectTransform.offsetMax;
        // Negated so callers pass a positive right margin, matching the Right value that the
        // RectTransform inspector shows.
        offsetMax.x = -right;
        rectTransform.offsetMax = offsetMax;
    }

    private void SetTransformTop(RectTransform rectTransform, float top)
    {
        Vector2 offsetMax = rectTransform.offsetMax;
        offsetMax.y = top;
        rectTransform.offsetMax = offsetMax;
    }



    public void CreateListeners(IEntity entity)
    {
        uiEntity = (UiEntity) entity;
        uiEntity.AddUiActiveListener(this);
        uiEntity.AddUiActiveRemovedListener(this);

        // Only indices 0 and 1 are handled; any other index keeps the prefab layout and turns on
        // neither shine side.
        switch(uiEntity.siblingIndex.value)
        {
            case 0:
                SetTransformRight(labelsRoot, PlusWidth);
                SetTransformRight(blackoutRoot, PlusWidth);
                SetTransformRight(backgroundRoot, PlusWidth);
                Vector3 scaleFirst = backgroundRoot.localScale;
                scaleFirst.x = 1;
                backgroundRoot.localScale = scaleFirst;
                
                shineLeft.SetActive(true);
                break;
            case 1:
                SetTransformLeft(labelsRoot, PlusWidth);
                SetTransformLeft(blackoutRoot, PlusWidth);
                SetTransformLeft(backgroundRoot, PlusWidth);
                Vector3 scaleSecond = backgroundRoot.localScale;
                // Mirrored horizontally so the second tab's background shape faces the first tab.
                scaleSecond.x = -1;
                backgroundRoot.localScale = scaleSecond;
                
                shineRight.SetActive(true);
                break;
        }

        // The current state is applied at once, because the active events report only later
        // changes.
        SetTabActive(uiEntity.isActive);
    }

    public void DestroyListeners()
    {
        uiEntity.RemoveUiActiveListener(this, true);
        uiEntity.RemoveUiActiveRemovedListener(this, true);
    }


    public void OnActive(UiEntity entity)
    {
        SetTabActive(true);
    }

    public void OnActiveRemoved(UiEntity entity)
    {
        SetTabActive(false);
    }


    private void OnEnable()
    {
        // The handler is added on enable and removed on disable, so a hidden tab ignores clicks
        // and the handler is never registered twice.
        clickButton.onClick.AddListener(ClickButton_OnClick);
    }

    private void OnDisable()
    {
        clickButton.onClick.RemoveListener(ClickButton_OnClick);
    }
    
    private void ClickButton_OnClick()
    {
        // Uses the entity stored by CreateListeners, so a click before setup has no entity to mark
        // active.
        uiEntity.isActive = true;
    }
}

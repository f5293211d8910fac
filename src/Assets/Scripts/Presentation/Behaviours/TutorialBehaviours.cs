/*
 * Connects UI pieces to the game context's tutorial step. Most behaviours create a listener entity
 * in CreateListeners, receive every step change through OnAnyTutorial and its end through
 * OnAnyTutorialRemoved, and destroy that entity in DestroyListeners. Reactions include spawning an
 * announcer entity, fading an overlay canvas, hiding a button, and moving a chosen object onto the
 * "Tutorial" sorting layer with a looping scale pulse. The highlight subclasses add a condition on
 * their own card or slot and otherwise defer to the base class. The button-bound behaviours
 * advance the tutorial step or clear the current card and shell selection.
 */
using DG.Tweening;
using Entitas;
using TMPro;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class TutorialAnnouncerBehaviour : MonoBehaviour, IEventListener, IAnyTutorialListener, IAnyTutorialRemovedListener
{
    GameEntity gameListener;

    public void CreateListeners(IEntity entity)
    {
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTutorialListener(this);
        gameListener.AddAnyTutorialRemovedListener(this);
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        // Every step first marks any existing announcer as destroyed, so announcer steps never
        // stack announcers.
        OnAnyTutorialRemoved(entity);
        
        if (type == TutorialStepType.Announcer)
        {
            GameEntity tutorialAnnouncerEntity = Contexts.sharedInstance.game.CreateEntity();
            // The step info gives the announcer, which indexes Data.Assets.tutorialAnnouncers, and
            // the speech, which goes into the TutorialAnnouncer component.
            tutorialAnnouncerEntity.AddAsset(Data.Assets.tutorialAnnouncers[entity.tutorialInfo.value.announcer]);
            tutorialAnnouncerEntity.AddTutorialAnnouncer(entity.tutorialInfo.value.speech);
            tutorialAnnouncerEntity.AddParent(GameController.Instance.UiRoot, false);

            tutorialAnnouncerEntity.isBlur = true;
        }
    }

    public void OnAnyTutorialRemoved(GameEntity entity)
    {
        GameEntity tutorialEntity = Contexts.sharedInstance.game.tutorialAnnouncerEntity;
        if (tutorialEntity != null)
        {
            tutorialEntity.isDestroyed = true;
        }
    }
}

public class TutorialFadeBehaviour : MonoBehaviour, IEventListener, IAnyTutorialListener, IAnyTutorialRemovedListener
{
    [SerializeField] CanvasGroup tutorialCanvas;
    [SerializeField] float duration;

    UiEntity screenEntity;
    GameEntity gameListener;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity) entity;
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTutorialListener(this);
        gameListener.AddAnyTutorialRemovedListener(this);

        // The overlay starts transparent and does not block clicks. If a tutorial is already
        // running when the screen opens, its step is replayed so the overlay matches it.
        tutorialCanvas.alpha = 0;
        tutorialCanvas.blocksRaycasts = false;
        
        if (Contexts.sharedInstance.game.hasTutorial)
        {
            OnAnyTutorial(Contexts.sharedInstance.game.tutorialEntity,
                    Contexts.sharedInstance.game.tutorial.type);
        }
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        // None and LockAllCards steps hide the overlay exactly as a removal would, while every
        // other step shows it.
        if (type == TutorialStepType.None || type == TutorialStepType.LockAllCards)
        {
            OnAnyTutorialRemoved(entity);
        }
        else
        {
            // DOKill stops a fade that is still running so it cannot fight the new one and leave a
            // half-faded overlay.
            tutorialCanvas.DOKill();
            tutorialCanvas.DOFade(1, duration);
            tutorialCanvas.blocksRaycasts = true;
        }
    }

    public void OnAnyTutorialRemoved(GameEntity entity)
    {
        tutorialCanvas.DOKill();
        tutorialCanvas.DOFade(0, duration);
        tutorialCanvas.blocksRaycasts = false;
    }
}

public class TutorialHideButtonBehaviour : MonoBehaviour, IEventListener, IAnyTutorialListener, IAnyTutorialRemovedListener
{
    [SerializeField] GameObject button;
    
    UiEntity screenEntity;
    GameEntity gameListener;

    public void CreateListeners(IEntity entity)
    {
        screenEntity = (UiEntity) entity;
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTutorialListener(this);
        gameListener.AddAnyTutorialRemovedListener(this);
        
        // The button is visible by default. Any tutorial step hides it whatever its type, and only
        // removing the tutorial shows it again.
        button.SetActive(true);
        
        if (Contexts.sharedInstance.game.hasTutorial)
        {
            OnAnyTutorial(Contexts.sharedInstance.game.tutorialEntity, Contexts.sharedInstance.game.tutorial.type);
        }
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        button.SetActive(false);
    }

    public void OnAnyTutorialRemoved(GameEntity entity)
    {
        button.SetActive(true);
    }
}

public sealed class TutorialHighlightAnimatedButtonBehaviour : MonoBehaviour, IEventListener, IAnyTutorialListener, IAnyTutorialRemovedListener
{
    [SerializeField] TutorialStepType tutorialType;
    [SerializeField] Spine.Unity.SkeletonAnimation animation;
    
    GameEntity gameListener;
    string prevSortingLayer;
    
    public void CreateListeners(IEntity entity)
    {
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTutorialListener(this);
        gameListener.AddAnyTutorialRemovedListener(this);
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        if (tutorialType == type)
        {
            // The original layer is saved only when the renderer is not already on "Tutorial", so
            // repeated matching steps do not overwrite the saved layer with "Tutorial" itself.
            if (animation.MeshRenderer.sortingLayerName != "Tutorial")
            {
                prevSortingLayer = animation.MeshRenderer.sortingLayerName;
            }
            animation.MeshRenderer.sortingLayerName = "Tutorial";
        }
        else
        {
            OnAnyTutorialRemoved(entity);
        }
    }

    public void OnAnyTutorialRemoved(GameEntity entity)
    {
        // Nothing is restored before any matching step has saved a layer, because prevSortingLayer
        // is then null. It is also skipped when the renderer is already on the saved layer.
        if (!(string.IsNullOrEmpty(prevSortingLayer) || animation.MeshRenderer.sortingLayerName.Equals(prevSortingLayer)))
        {
            animation.MeshRenderer.sortingLayerName = prevSortingLayer;
        }
    }
}

/// <summary>
/// Highlights highlightedObject while the step type equals tutorialType, and undoes the highlight
/// for any other step or when the tutorial is removed. Subclasses narrow when the highlight applies
/// by overriding OnAnyTutorial.
/// </summary>
public class TutorialHighlightBehaviour : MonoBehaviour, IEventListener, IAnyTutorialListener,
    IAnyTutorialRemovedListener
{
    [SerializeField] protected TutorialStepType tutorialType;
    [SerializeField] GameObject highlightedObject;
    [SerializeField] protected ScaleType highlightAddedScale = ScaleType.TutorialHighlightAdded;
    [SerializeField] protected ScaleType highlightRemovedScale = ScaleType.TutorialHighlightRemoved;

    GameEntity gameListener;
    Canvas canvas;
    GraphicRaycaster raycaster;

    protected Sequence sequence;

    public virtual void CreateListeners(IEntity entity)
    {
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTutorialListener(this);
        gameListener.AddAnyTutorialRemovedListener(this);
    }

    public void DestroyListeners()
    {
        gameListener.Destroy();
    }

    public virtual void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        if (tutorialType != type)
        {
            OnAnyTutorialRemoved(entity);
            return;
        }

        // The Canvas and GraphicRaycaster are added only once and reused. With override sorting,
        // the nested canvas draws the object on the "Tutorial" sorting layer independently of its
        // parent canvas, and the raycaster lets that nested canvas receive clicks.
        if (canvas == null)
        {
            canvas = highlightedObject.AddComponent<Canvas>();
        }

        if (raycaster == null)
        {
            raycaster = highlightedObject.AddComponent<GraphicRaycaster>();
        }

        canvas.overrideSorting = true;
        canvas.sortingLayerName = "Tutorial";

        // The pulse runs only when both scale types are set; if either is None, the object is
        // re-layered without animating.
        if (highlightAddedScale != ScaleType.None && highlightRemovedScale != ScaleType.None)
        {
            ScaleData scale1 = Data.Scales.GetScaleData(highlightAddedScale);
            ScaleData scale2 = Data.Scales.GetScaleData(highlightRemovedScale);

            // The old sequence is killed before a new one is built, so repeated matching steps do
            // not run several pulses on the same transform.
            sequence.Kill();
            sequence = DOTween.Sequence();

            sequence.Append(highlightedObject.transform.DOScale(scale1.scale, scale1.duration).SetEase(scale1.ease));
            sequence.Append(highlightedObject.transform.DOScale(scale2.scale, scale2.duration).SetEase(scale2.ease));

            // A loop count of -1 repeats the grow-then-shrink pair forever, until
            // OnAnyTutorialRemoved kills it.
            sequence.SetLoops(-1);
        }
    }

    /// <summary>
    /// Removing the added components and resetting the scale to one returns the object to its
    /// normal layering and size. Canvas and raycaster are re-added on the next matching step.
    /// </summary>
    public void OnAnyTutorialRemoved(GameEntity entity)
    {
        if (raycaster != null)
        {
            Destroy(raycaster);
        }

        if (canvas != null)
        {
            Destroy(canvas);
        }

        sequence.Kill();
        highlightedObject.transform.localScale = Vector3.one;
    }
}

public class TutorialHighlightCardBehaviour : TutorialHighlightBehaviour
{
    CardEntity cardEntity;

    public override void CreateListeners(IEntity entity)
    {
        base.CreateListeners(entity);
        
        // The card entity is stored after base setup, so the highlight can compare the step's card
        // type with this card.
        cardEntity = (CardEntity) entity;
    }

    public override void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        // Only the card whose type equals the step info's cardType is highlighted; all other cards
        // undo any highlight.
        if (entity.tutorialInfo.value.cardType != cardEntity.card.type)
        {
            OnAnyTutorialRemoved(entity);
            return;
        }

        base.OnAnyTutorial(entity, type);
    }
}

public class TutorialHighlightScrollCardBehaviour : TutorialHighlightBehaviour
{
    CardEntity cardEntity;

    public override void CreateListeners(IEntity entity)
    {
        base.CreateListeners(entity);
        
        cardEntity = (CardEntity) entity;
    }

    public override void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        // Unavailable cards in the scroll are never highlighted, even when the step type matches.
        if (cardEntity.isUnavailable)
        {
            OnAnyTutorialRemoved(entity);
            return;
        }

        base.OnAnyTutorial(entity, type);
    }
}

public class TutorialHighlightUnselectedSlotBehaviour : TutorialHighlightBehaviour
{
    SlotEntity slotEntity;

    public override void CreateListeners(IEntity entity)
    {
        base.CreateListeners(entity);
        
        slotEntity = (SlotEntity) entity;
    }

    public override void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        // Only slots that are not selected and have a non-null slot value are highlighted.
        if (slotEntity.isSelected || slotEntity.slot.slot == null)
        {
            OnAnyTutorialRemoved(entity);
            return;
        }

        base.OnAnyTutorial(entity, type);
    }
}

public class TutorialHighlightUpgradeCardBehaviour : TutorialHighlightBehaviour
{
    CardEntity cardEntity;

    public override void CreateListeners(IEntity entity)
    {
        base.CreateListeners(entity);
        
        cardEntity = (CardEntity) entity;
    }

    public override void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        // The card must have a quantity at its maxValue. For example, 3 of 5 undoes the highlight
        // and 5 of 5 lets the base class decide by step type.
        if (!cardEntity.hasQuantity || cardEntity.quantity.value < cardEntity.quantity.maxValue)
        {
            OnAnyTutorialRemoved(entity);
            return;
        }
        
        base.OnAnyTutorial(entity, type);
    }
}

/// <summary>
/// Meant to be called from a UI event. An unfinished tutorial has its step and step info replaced
/// with the values Data.Tutorial supplies, while a finished one is marked destroyed. Nothing
/// happens when no tutorial entity exists.
/// </summary>
public class TutorialNextStepBehaviour : MonoBehaviour
{
    public void NextTutorialStep()
    {
        GameEntity tutorialEntity = Contexts.sharedInstance.game.tutorialEntity;
        if (tutorialEntity != null)
        {
            if (!tutorialEntity.isFinished)
            {
                tutorialEntity.ReplaceTutorial(Data.Tutorial.NextTutorial);
                tutorialEntity.ReplaceTutorialInfo(Data.Tutorial.CurrentTutorialInfo);
            }
            else
            {
                tutorialEntity.isDestroyed = true;
            }
        }
    }
}

/// <summary>
/// Each method, meant for UI events, clears one flag on the current selected card, use-candidate
/// card or selected shell. It does nothing when no such entity exists.
/// </summary>
public class UnselectBehaviour : MonoBehaviour
{
    public void UnselectCard()
    {
        CardEntity selectedCardEntity = Contexts.sharedInstance.card.selectedEntity;
        if (selectedCardEntity != null)
        {
            selectedCardEntity.isSelected = false;
        }
    }

    public void RemoveUseCandidate()
    {
        CardEntity candidateCardEntity = Contexts.sharedInstance.card.useCandidateEntity;
        if (candidateCardEntity != null)
        {
            candidateCardEntity.isUseCandidate = false;
        }
    }

    public void UnselectShell()
    {
        ShellEntity selectedShellEntity = Contexts.sharedInstance.shell.selectedEntity;
        if (selectedShellEntity != null)
        {
            selectedShellEntity.isSelected = false;
        }
    }
}

/*
 * Shows a card's cooldown fill and fades a per-card copy of a grayscale material in or out,
 * depending on whether CardService says the card can be used. CreateListeners wires the card's
 * cooldown listeners, plus helper car and game entities for energy, tutorial and game state
 * events. It also clones the material, assigns the clone to every grayscaled image and sets the
 * initial look. Each event then recomputes IsGrayscale, whose setter tweens only when the value
 * changes and the material has the effect property.
 */
using DG.Tweening;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

public class CardCooldownBehaviour : MonoBehaviour, IEventListener, ICarAnyCarEnergyListener, ICardCooldownListener, ICardCooldownRemovedListener, IAnyTutorialListener, IAnyGameStateListener
{
    private const string GrayscaleRatioProperty = "_EffectAmount";
        
    [SerializeField]
    private Image cooldownFill;
    
    [BoxGroup("Grayscale")]
    [SerializeField]
    private Material grayscaleMaterial;
    [BoxGroup("Grayscale")]
    [SerializeField]
    [Range(0f, 1f)]
    private float grayscaleDuration;
    [BoxGroup("Grayscale")]
    [SerializeField]
    private Image[] grayscaledObjects;


    private CardEntity cardEntity;
    private CarEntity carListener;
    private GameEntity gameListener;
    private CardService cardService;
    private CardData data;

    /// <summary>
    /// Starts false. The forced true in CreateListeners relies on this to guarantee that a change,
    /// and so a tween, happens on the first assignment.
    /// </summary>
    private bool isGrayscale = false;
    private Material material;
    private Tweener grayscaleTweener = null;

    private bool IsGrayscale
    {
        get { return isGrayscale; }
        set
        {
            if (isGrayscale != value)
            {
                isGrayscale = value;

                if (material.HasProperty(GrayscaleRatioProperty))
                {
                    // The running tween is killed so two tweens never write the property at once.
                    // The new tween reads the material's current value, so a reversed fade
                    // continues from where the old one stopped.
                    grayscaleTweener?.Kill();
                    
                    var grayscaleRatio = material.GetFloat(GrayscaleRatioProperty);

                    // DOTween animates the captured local ratio, and OnUpdate pushes each step
                    // into the material, moving toward 1 for grayscale and 0 for colour over
                    // grayscaleDuration seconds.
                    grayscaleTweener = DOTween.To(
                            () => grayscaleRatio,
                            x => grayscaleRatio = x,
                            (isGrayscale) ? 1f : 0f,
                            grayscaleDuration)
                        .OnUpdate(() =>
                        {
                            material.SetFloat(GrayscaleRatioProperty, grayscaleRatio);
                        });
                }
            }
        }
    }

    public void CreateListeners(IEntity entity)
    {
        cardEntity = (CardEntity) entity;
        cardEntity.AddCardCooldownListener(this);
        cardEntity.AddCardCooldownRemovedListener(this);
        
        carListener = Contexts.sharedInstance.car.CreateEntity();
        carListener.AddCarAnyCarEnergyListener(this);
        
        gameListener = Contexts.sharedInstance.game.CreateEntity();
        gameListener.AddAnyTutorialListener(this);
        gameListener.AddAnyGameStateListener(this);

        cardService = Services.sharedInstance.CardService;
        data = Data.Cards.GetCardData(cardEntity.card.type);
        // Each card gets its own material instance, so fading one card's images leaves the shared
        // asset and other cards untouched.
        material = Instantiate(grayscaleMaterial);
        
        foreach (var grayscaleObject in grayscaledObjects)
        {
            grayscaleObject.material = material;
        }

        // Forcing true first always starts a tween on the fresh material. If the card is unusable,
        // the tween toward 1 stays; otherwise the next line kills it and tweens back toward 0.
        IsGrayscale = true;
        IsGrayscale = !cardService.CanUseCard(cardEntity);
        cooldownFill.enabled = false;
    }

    public void DestroyListeners()
    {
        cardEntity.RemoveCardCooldownListener(this, true);
        cardEntity.RemoveCardCooldownRemovedListener(this, true);
        
        carListener.Destroy();
        gameListener.Destroy();
    }
    
    
    public void OnAnyCarEnergy(CarEntity car, float amount)
    {
        IsGrayscale = !cardService.CanUseCard(cardEntity);
    }

    public void OnCardCooldown(CardEntity card, float time)
    {
        IsGrayscale = !cardService.CanUseCard(cardEntity);
        
        cooldownFill.enabled = true;
        // The fill is the reported time over the card's maximum cooldown, e.g. 3 over 12 gives
        // 0.25.
        cooldownFill.fillAmount = time / card.cardCooldownMax.value;
    }

    public void OnCardCooldownRemoved(CardEntity card)
    {
        IsGrayscale = !cardService.CanUseCard(cardEntity);
        
        // The fill is hidden at creation and after each cooldown, and it appears only while
        // cooldown events arrive.
        cooldownFill.enabled = false;
    }

    public void OnAnyTutorial(GameEntity entity, TutorialStepType type)
    {
        IsGrayscale = !cardService.CanUseCard(cardEntity);
    }

    public void OnAnyGameState(GameEntity entity, GameState state)
    {
        IsGrayscale = !cardService.CanUseCard(cardEntity);
    }
}

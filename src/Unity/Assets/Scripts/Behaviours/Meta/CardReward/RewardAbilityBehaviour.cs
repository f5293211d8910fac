/*
 * Fills one reward card's ability view when that card entity receives its reward result: name,
 * rarity label and colour, quantity, level, icon and the rarity border colours. CreateListeners
 * must run first, because it stores the card entity that OnAnyRewardCardResult compares against
 * and subscribes the listener; results for any other entity are ignored.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RewardAbilityBehaviour : MonoBehaviour,
    IEventListener,
    IAnyRewardCardResultListener
{
    private const string LEVEL_PREFIX = "Lvl";
    private const string MULTIPLY_PREFIX = "x";
    
    [SerializeField]
    private TextMeshProUGUI abilityNameText;

    [SerializeField]
    private TextMeshProUGUI rarityTypeText;

    [SerializeField]
    private TextMeshProUGUI quantityCardsText;
    
    [SerializeField]
    private TextMeshProUGUI abilityLvlText;

    [SerializeField]
    private Image icon;

    [Header("Borders")]
    [SerializeField]
    private Image border;
    
    [SerializeField]
    private Image borderBack;

    /// <summary>
    /// The entity this view belongs to, cast from the entity passed to CreateListeners; it is
    /// compared against and used to unsubscribe.
    /// </summary>
    private CardEntity cardResultEntity;

    public void CreateListeners(IEntity entity)
    {
        cardResultEntity = (CardEntity) entity;
        cardResultEntity.AddAnyRewardCardResultListener(this);
    }

    public void DestroyListeners()
    {
        cardResultEntity.RemoveAnyRewardCardResultListener(this, true);
    }

    public void OnAnyRewardCardResult(CardEntity entity, BaseRewardCardResult value)
    {
        // An any-listener is called for every card entity that gets a result, so only this view's
        // own entity is drawn.
        if (cardResultEntity != entity)
        {
            return;
        }
        
        // The result must be an ability result; any other type makes abilityValue null and the
        // lookup below throws.
        var abilityValue = value as AbilityRewardCardResult;
        var cardData = Data.Cards.GetCardData(abilityValue.abilityType);
        // Five labels indexed by the integer value of the rarity enum, so only values 0 to 4 have
        // a label.
        var rarityNames = new[] { "普通", "不常见", "罕见", "史诗", "传奇" };
        
        // Name and rarity label are written only for big cards; small cards leave these texts as
        // they were.
        if (entity.isRewardCardBig)
        {
            abilityNameText.text = cardData.name;
            rarityTypeText.text = rarityNames[(int) cardData.cardRarityType];
            rarityTypeText.color = cardData.Rarity.gradientColorTop;
        }

        // A quantity of 3 reads "x3", and a level of 2 reads "Lvl 2".
        quantityCardsText.text = $"{MULTIPLY_PREFIX}{value.quantity.ToString()}";
        abilityLvlText.text = $"{LEVEL_PREFIX} {cardData.Level.ToString()}";
        icon.sprite = Data.Cards.GetCardData(abilityValue.abilityType).Visual.icon;
        
        SetAbilityColorBorders(abilityValue.abilityType);
    }

    /// <summary>
    /// The border gets the rarity's top-to-bottom gradient; the border object must carry a
    /// GradientMeshEffect, or GetComponent returns null and the assignment throws.
    /// </summary>
    private void SetAbilityColorBorders(CardType cardType)
    {
        var cardData = Data.Cards.GetCardData(cardType);
        var gradientMesh = border.GetComponent<GradientMeshEffect>();
        gradientMesh.TopColor = cardData.Rarity.gradientColorTop;
        gradientMesh.BottomColor = cardData.Rarity.gradientColorBottom;
        borderBack.color = cardData.Rarity.backColor;
    }
}

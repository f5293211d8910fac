/*
 * Fills a shell reward card from the reward result of its card entity. It shows the level, the
 * health worked out from rarity and level, the class and car icons, and rarity-colored borders,
 * plus the name and rarity labels on big cards. It also creates its own card entity as a global
 * card listener. Cards whose handler is this card entity are parented under shellCardsRoot.
 * DestroyListeners destroys that helper entity, which stops those events.
 */
using Entitas;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RewardShellBehaviour : MonoBehaviour, IEventListener, IAnyRewardCardResultListener, ICardAnyCardListener
{
	private const string LevelPrefix = "Lvl";

	[SerializeField] private TextMeshProUGUI carNameText;
	[SerializeField] private TextMeshProUGUI shellRarityTypeText;
	[SerializeField] private TextMeshProUGUI carLevelText;
	[SerializeField] private TextMeshProUGUI carHealthText;

	[SerializeField] private Transform shellCardsRoot;

	[SerializeField] private Image iconClass;
	[SerializeField] private Image icon;

	[Header("Borders"), SerializeField] private Image border;

	[SerializeField] private Image borderBack;

	private CardEntity cardResultEntity;

	private CardEntity shellCardListener;

	/// <summary>
	/// Colors come from the rarity table: a top-to-bottom gradient on the front border and one flat
	/// color on the back border.
	/// </summary>
	private void SetShellColorBorders(Shell shell)
	{
		var rarityData = Data.Rarities.GetRarityData(shell.rarityType);

		var gradient = border.GetComponent<GradientMeshEffect>();
		gradient.TopColor = rarityData.gradientColorTop;
		gradient.BottomColor = rarityData.gradientColorBottom;

		borderBack.color = rarityData.backColor;
	}

	public void CreateListeners(IEntity entity)
	{
		cardResultEntity = (CardEntity)entity;
		cardResultEntity.AddAnyRewardCardResultListener(this);

		shellCardListener = Contexts.sharedInstance.card.CreateEntity();
		shellCardListener.AddCardAnyCardListener(this);
	}

	public void DestroyListeners()
	{
		cardResultEntity.RemoveAnyRewardCardResultListener(this);
		shellCardListener.Destroy();
	}

	public void OnAnyRewardCardResult(CardEntity entity, BaseRewardCardResult value)
	{
		if (cardResultEntity != entity)
			return;

		var result = (ShellRewardCardResult) value;
		var carData = Data.Cars.GetCarData(result.shell.carType);

		if (entity.isRewardCardBig)
		{
			// The array is indexed by the rarity enum's integer value, so its entries must follow
			// that enum's order.
			var rarityNames = new[] { "普通", "不常见", "罕见", "史诗", "传奇" };
			carNameText.text = carData.name;
			shellRarityTypeText.text = rarityNames[(int) result.shell.rarityType];
		}

		// For example, a shell at level 3 reads "Lvl 3".
		carLevelText.text = LevelPrefix + " " + result.shell.level;
		carHealthText.text = carData.Health.GetHealth(result.shell.rarityType, result.shell.level).ToString();
		iconClass.sprite = Data.Cars.GetCarClassData(Data.Cars.GetCarData(result.shell.carType).classType).icon;
		icon.sprite = carData.Visual.icon;

		SetShellColorBorders(result.shell);
	}

	public void OnAnyCard(CardEntity entity, CardType type)
	{
		// Ignores cards with no handler and cards handled by another reward card.
		if (!entity.hasCardHandler || entity.cardHandler.handler != cardResultEntity)
			return;

		entity.AddParent(shellCardsRoot, false);
	}
}

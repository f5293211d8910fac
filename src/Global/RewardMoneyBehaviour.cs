/*
 * Fills a money reward card from the reward result sent for its own card entity. It shows
 * "+quantity" and both currency icons, and it fills the name and type labels only on big cards.
 */
using Entitas;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RewardMoneyBehaviour : MonoBehaviour, IEventListener, IAnyRewardCardResultListener
{
	[SerializeField] private TextMeshProUGUI currencyNameText;
	[SerializeField] private TextMeshProUGUI rarityTypeText;
	[SerializeField] private TextMeshProUGUI quantityMoneyText;
	[SerializeField] private Image icon;
	[SerializeField] private Image littleIcon;

	private CardEntity cardResultEntity;

	public void CreateListeners(IEntity entity)
	{
		cardResultEntity = (CardEntity)entity;
		cardResultEntity.AddAnyRewardCardResultListener(this);
	}

	public void DestroyListeners()
	{
		cardResultEntity.RemoveAnyRewardCardResultListener(this);
	}

	public void OnAnyRewardCardResult(CardEntity entity, BaseRewardCardResult value)
	{
		// Every card's result reaches this "any" listener, so only this card's own entity is
		// handled.
		if (cardResultEntity != entity)
			return;

		var result = value as MoneyRewardCardResult;

		if (entity.isRewardCardBig)
		{
			// The array is indexed by the currency enum's integer value, so its entries must
			// follow the enum's order.
			var names = new[] { "", "金币", "宝石", "齿轮" };
			currencyNameText.text = names[(int) result.currencyType];
			rarityTypeText.text = "资源卡";
		}

		quantityMoneyText.text = "+" + result.quantity;
		icon.sprite = Data.Currency.GetCurrencyIcon(result.currencyType);
		littleIcon.sprite = Data.Currency.GetCurrencyLittleIcon(result.currencyType);
	}
}

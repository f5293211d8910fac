/*
 * Payloads for reward card results. Each subtype adds what was granted to the shared quantity.
 */
using Entitas;

public class AbilityRewardCardResult : BaseRewardCardResult
{
	public CardType abilityType;
}

public class BaseRewardCardResult
{
	public int quantity;
}

public class MoneyRewardCardResult : BaseRewardCardResult
{
	public CurrencyType currencyType;
}

public class ShellRewardCardResult : BaseRewardCardResult
{
	public Shell shell;
}

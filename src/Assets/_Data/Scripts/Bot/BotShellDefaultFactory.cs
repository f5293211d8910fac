using System.Collections.Generic;

// Builds the bot's shell and slot as the data gives them: the bot's cards are the slot's, at the data's level.
public sealed class BotShellDefaultFactory
{
	private readonly BotShellData data;

	public BotShellDefaultFactory(BotShellData data)
	{
		this.data = data;
	}

	public BotShell Create()
	{
		var slot = new Slot
		{
			shell = new Shell(data.carType, data.rarityType, data.level, new List<CardType>()),
			abilities = new List<CardType>(data.abilities)
		};
		slot.SetAbilitiesLevel(cardType => data.abilitiesLevel);
		return new BotShell(slot);
	}
}

using System;
using System.Collections.Generic;

// A bot's car: the shell it drives and the cards it plays.
[Serializable]
public class BotShellData
{
	public CarType carType;
	public RarityType rarityType;
	public int level;
	public List<CardType> abilities;
	public int abilitiesLevel;
}

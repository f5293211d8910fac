using System.Collections.Generic;
using Entitas;

// Fills each collection node with a cell per card or per car: Active when unlocked by the boss, PlayerHas when owned (a car:
// received once or in a slot), BossLevel when a boss unlocks it. The node's Quantity is owned/all (the tab's count).
public sealed class CollectionNodeFillSystem : IInitializeSystem
{
	private readonly CardContext cardContext;
	private readonly CarContext carContext;
	private readonly IGroup<UiEntity> collectionNodes;

	public CollectionNodeFillSystem(Contexts contexts, Services services)
	{
		cardContext = contexts.card;
		carContext = contexts.car;
		collectionNodes = contexts.ui.GetGroup(UiMatcher.CollectionNode);
	}

	public void Initialize()
	{
		foreach (UiEntity node in collectionNodes.GetEntities())
		{
			switch (node.collectionNode.type)
			{
				case CollectionNodeType.Card:
					FillCards(node);
					break;
				case CollectionNodeType.Shell:
					FillCars(node);
					break;
			}
		}
	}

	private void FillCards(UiEntity node)
	{
		int owned = 0;
		foreach (CardData data in Data.Cards.cards)
		{
			CardEntity cell = cardContext.CreateEntity();
			cell.AddUiHandler(node);
			cell.isActive = data.IsUnlockedByBoss;
			cell.isPlayerHas = data.IsUnlocked;
			if (!data.isUnlockedByDefault && data.bossLevelForUnlock > 0)
			{
				cell.AddBossLevel(data.bossLevelForUnlock);
			}
			cell.AddAsset(Data.Assets.screens[ScreenType.Collection].elements[ScreenElementType.CollectionCardCell]);
			cell.AddCard(data.type);
			owned += data.IsUnlocked ? 1 : 0;
		}
		node.AddQuantity(owned, Data.Cards.cards.Count);
	}

	private void FillCars(UiEntity node)
	{
		int owned = 0;
		List<Slot> slots = Data.Shells.Storage.SavedSlots;
		foreach (CarData data in Data.Cars.cars)
		{
			bool isPlayerHas = data.IsReceivedAtLeastOnce || slots.Exists(s => s != null && s.shell.carType == data.type);
			CarEntity cell = carContext.CreateEntity();
			cell.AddUiHandler(node);
			cell.isActive = data.IsUnlockedByBoss;
			cell.isPlayerHas = isPlayerHas;
			if (data.bossLevelForUnlock > 0)
			{
				cell.AddBossLevel(data.bossLevelForUnlock);
			}
			cell.AddAsset(Data.Assets.screens[ScreenType.Collection].elements[ScreenElementType.CollectionShellCell]);
			cell.AddCarType(data.type);
			owned += isPlayerHas ? 1 : 0;
		}
		node.AddQuantity(owned, Data.Cars.cars.Count);
	}
}

/*
 * Opens the collection from the hangar and checks its two tabs against the static car and card
 * data: one cell per card, one cell per car, the owned-to-total car count, and the boss level that
 * a locked car needs. Tabs are switched by a click on the tab whose label matches a given title,
 * and the counts come from the text screen dump. Leaving the collection must remove its UI nodes
 * and the PlayerHas car entities.
 */
using System.Linq;
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The collection of all cars and cards.
public class CollectionTests {
	/// <summary>
	/// Counts lines of the screen dump that hold exactly the given name once trimmed, so a name
	/// that appears inside a longer line does not count.
	/// </summary>
	static int Count(string screen, string name) => screen.Split('\n').Count(l => l.Trim() == name);

	static void TapTab(GameSession game, string title) {
		// First throws when no tab has a label with that title, which fails the test.
		var tab = game.Host.UiRoot.GetComponentsInChildren<TabButtonBehaviour>()
			.First(t => t.GetComponentsInChildren<TMPro.TextMeshProUGUI>().Any(l => l.text == title));
		ExecuteEvents.Execute(tab.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
		game.Host.Wait(0.2f);
	}

	[Fact]
	public void TheCardsTabIsOpenOnEntry() {
		using var game = LeagueTests.Start();
		game.Tap("Buttons/Collection");
		game.Host.Wait(0.5f);
		// The cards tab is open on entry, so one card cell per card in the data shows before any
		// tab is tapped.
		Assert.Equal(Data.Cards.cards.Count, Count(game.Host.Screen(), "CollectionCardCell(Clone)"));
	}

	[Fact]
	public void TheTabsListTheCarsAndTheCardsWithWhatIsOwnedAndLocked() {
		using var game = LeagueTests.Start();
		game.Tap("Buttons/Collection");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Collection, game.Contexts.game.gameState.state);
		int ownedCars = game.Contexts.car.GetEntities(CarMatcher.PlayerHas).Length;
		// The label reads owned over total, e.g. "3/12" when three of twelve cars are owned.
		Assert.Contains($"\"{ownedCars}/{Data.Cars.cars.Count}\"", game.Host.Screen());

		TapTab(game, "车辆");
		string screen = game.Host.Screen();
		Assert.Equal(Data.Cars.cars.Count, Count(screen, "CollectionShellCell(Clone)"));
		Assert.Equal(0, Count(screen, "CollectionCardCell(Clone)"));
		// First throws if every car with a boss level is already unlocked, so this relies on the
		// seeded data having such a car.
		CarData locked = Data.Cars.cars.First(c => c.bossLevelForUnlock > 0 && !c.IsUnlockedByBoss);
		Assert.Contains($"\"头目 lvl {locked.bossLevelForUnlock}\"", screen);

		TapTab(game, "卡片");
		screen = game.Host.Screen();
		Assert.Equal(Data.Cards.cards.Count, Count(screen, "CollectionCardCell(Clone)"));
		Assert.Equal(0, Count(screen, "CollectionShellCell(Clone)"));

		// Going back to the main screen clears the collection's nodes and the PlayerHas entities
		// built for it.
		game.Tap("Collection(Clone)/Buttons/Main");
		game.Host.Wait(0.5f);
		Assert.Empty(game.Contexts.ui.GetEntities(UiMatcher.CollectionNode));
		Assert.Empty(game.Contexts.car.GetEntities(CarMatcher.PlayerHas));
	}
}

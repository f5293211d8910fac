/*
 * Drives the hangar's cards, cars and dusting tabs through GameSession taps and checks entity
 * components, on-screen text, PlayerPrefs and Data storage, often again after a Restart to prove
 * the change was saved. A bare session, GameSession.PastTutorial or WithSpareCars supply the
 * starting save. The helpers find the entity for a slot, a scroll card or a spare car, then turn
 * its cell into a tap path that reaches the right clone. Most expected numbers follow from that
 * seeded data: the truck in slot 0 with Turbo, and the five added cars.
 */
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// The hangar's deck of cards, cars (shells), dusting and the card popup.
public class HangarTests {
	// A saved game after the first race with five spare cars from chests (as RewardService grants them): the first fills
	// the empty second slot, and of the four left in the garage one is too many (capacity 3).
	static GameSession WithSpareCars() {
		var game = new GameSession();
		// The shells go into storage before the Restart, so the restarted session loads them like
		// any saved cars.
		Data.Shells.Storage.AddShells(Shell("hummer_1", CarType.Hummer, RarityType.Common, 1, CardType.Mine, CardType.Ghost),
			Shell("beetle_1", CarType.Beetle, RarityType.Common, 1, CardType.Turbo, CardType.Roll),
			Shell("truck_4", CarType.MonsterTruck, RarityType.Uncommon, 4, CardType.Grenade, CardType.Shield),
			Shell("hummer_2", CarType.Hummer, RarityType.Common, 1, CardType.Spikes, CardType.Flash),
			Shell("beetle_2", CarType.Beetle, RarityType.Rare, 1, CardType.Emp, CardType.Drone));
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		game.Restart();
		return game;
	}

	/// <summary>
	/// The id is set through an initializer because the constructor takes only the car, rarity,
	/// level and cards.
	/// </summary>
	static Shell Shell(string id, CarType car, RarityType rarity, int level, params CardType[] cards) =>
		new Shell(car, rarity, level, cards.ToList()) { id = id };

	// Taps a button of the cell that shows an entity: the cells are clones of one prefab, so the path picks the cell by its
	// place among the shown clones in its container that show that button, as the Player does.
	static void TapCell(GameSession game, IView view, string button) {
		game.Host.Wait(1.5f); // the deck's cards scale in one after another
		Transform cell = view.Transform, container = cell.parent;
		// n counts this cell and every earlier sibling with the same name, a non-zero x scale and
		// an active button; e.g. the third cell after one hidden clone gets #2.
		int n = 1;
		for (int i = 0; container.GetChild(i) != cell; i++)
			if (container.GetChild(i).name == cell.name && container.GetChild(i).localScale.x != 0f && container.GetChild(i).Find(button).gameObject.activeSelf) n++;
		// The #n suffix asks for the n-th match of the path, the same form the tests use for
		// Select#2 or Empty#2.
		game.Tap(container.name + "/" + cell.name + "/" + button + "#" + n);
		game.Host.Wait(0.5f);
	}

	// A tap on a spare car opens its Shell popup, or its ShellDust popup in the dusting tab.
	static void OpenPopup(GameSession game, string shellId) => TapCell(game, ScrollShell(game, shellId).view.value, "Info");

	/// <summary>
	/// Spare cars shown in the scroll carry a ScrollIndex; Single requires exactly one with the id.
	/// </summary>
	static ShellEntity ScrollShell(GameSession game, string id) =>
		game.Contexts.shell.GetEntities(ShellMatcher.ScrollIndex).Single(s => s.shell.value.id == id);
	static SlotEntity Slot(GameSession game, int index) => game.Contexts.slot.GetEntities(SlotMatcher.Slot).Single(s => s.slot.index == index);
	/// <summary>
	/// Ordered by lock number, so index 0 is the slot's first card place.
	/// </summary>
	static CardEntity[] SlotCards(GameSession game, int index) =>
		game.Contexts.card.GetEntities(CardMatcher.SlotHandler).Where(c => c.slotHandler.handler.slot.index == index).OrderBy(c => c.lockNumber.value).ToArray();
	static CardEntity ScrollCard(GameSession game, CardType type) =>
		game.Contexts.card.GetEntities(CardMatcher.Card).Single(c => c.card.type == type && !c.hasSlotHandler && !c.hasShellHandler && !c.hasUiHandler);
	/// <summary>
	/// A card can go into the chosen place only when its Select child is active.
	/// </summary>
	static bool Selectable(CardEntity card) => card.view.value.Transform.Find("Select").gameObject.activeSelf;
	static int Gears(GameSession game) => game.Contexts.meta.gearsEntity.integer.value;
	/// <summary>
	/// The null-conditional gives null for a path with no active object, so callers can assert that
	/// a text is absent.
	/// </summary>
	static string Text(GameSession game, string path) => game.Host.FindActive(path)?.GetComponent<TMPro.TMP_Text>().text;
	static Transform[] Cells(GameSession game, string container) {
		Transform root = game.Host.FindActive(container).transform;
		// Only active children count, in hierarchy order, so hidden pooled cells are left out.
		return Enumerable.Range(0, root.childCount).Select(root.GetChild).Where(c => c.gameObject.activeSelf).ToArray();
	}

	// Taps the announcer's Continue until its tutorial step is over (the first tap may only finish the speech).
	static void Dismiss(GameSession game) {
		game.Host.Wait(0.5f);
		var step = game.Contexts.game.tutorialEntity.tutorialInfo.value;
		// At most three taps, and the loop stops as soon as the tutorial ends or moves to another
		// step.
		for (int i = 0; i < 3 && game.Contexts.game.hasTutorial && game.Contexts.game.tutorialEntity.tutorialInfo.value == step; i++)
			game.Tap("Announcer(Clone)/Continue");
		game.Host.Wait(0.5f);
	}

	[Fact]
	public void DeckLosesACardMarksCandidatesAndIsSaved() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Cards");
		Assert.Equal(GameState.HangarCards, game.Contexts.game.gameState.state);
		// Turbo sits in slot 0, so it is not active in the scroll until it is deleted from the
		// slot.
		Assert.False(ScrollCard(game, CardType.Turbo).hasActiveInScroll);
		// Shield is one of the truck's own cards, so it is unavailable for the truck's slot.
		Assert.True(ScrollCard(game, CardType.Shield).isUnavailable);
		Assert.Equal(0f, ScrollCard(game, CardType.Mine).energy.value); // a Damage card on the Damage class truck costs 1 less

		// Deleting the only card empties the slot's abilities and writes the empty list to
		// saved_slots at once.
		game.Tap("SlotCard(Clone)/Delete");
		Assert.Empty(Slot(game, 0).slot.slot.abilities);
		Assert.Contains("\"abilities\":[]", PlayerPrefs.GetString("saved_slots"));
		Assert.True(ScrollCard(game, CardType.Turbo).hasActiveInScroll);

		// Tapping the empty place marks it as the use candidate and marks the deck cards that
		// could fill it, but not Shield, which the truck already has.
		game.Tap("SlotCard(Clone)/Empty");
		Assert.True(SlotCards(game, 0)[0].isUseCandidate);
		Assert.True(ScrollCard(game, CardType.Turbo).isRemoveCandidate);
		Assert.False(ScrollCard(game, CardType.Shield).isRemoveCandidate);

		game.Restart();
		Assert.Empty(Slot(game, 0).slot.slot.abilities);
		// After the Restart the first place is still empty and shows a card of type None.
		Assert.Equal(CardType.None, SlotCards(game, 0)[0].card.type);
	}

	[Fact]
	public void SelectedSlotIsSavedAndFiltersTheDeckByItsCar() {
		using var game = WithSpareCars();
		// The first spare car, hummer_1, filled the empty second slot.
		Assert.Equal("hummer_1", Slot(game, 1).slot.slot.shell.id);
		game.Tap("Buttons/Cards");
		game.Tap("Slot(Clone)/Root/Select#2");
		Assert.False(Slot(game, 0).isSelected);
		// Selecting the second slot moves the selection off slot 0 and saves index 1.
		Assert.Equal(1, PlayerPrefs.GetInt("active_slot_index"));
		// Mine is one of the Hummer's own cards, so it becomes unavailable once the Hummer's slot
		// is selected, while Shield becomes usable.
		Assert.True(ScrollCard(game, CardType.Mine).isUnavailable);
		Assert.False(ScrollCard(game, CardType.Shield).isUnavailable);
		Assert.Equal(1f, ScrollCard(game, CardType.Shield).energy.value); // Defense card on the Defense class Hummer

		game.Restart();
		Assert.True(Slot(game, 1).isSelected);
	}

	[Fact]
	public void UsingASpareCarSwapsItWithTheSlotsCar() {
		using var game = WithSpareCars();
		game.Tap("Buttons/Cars");
		OpenPopup(game, "beetle_1");
		Assert.Single(game.Popups(PopupType.Shell));
		// Use puts beetle_1 into slot 0 and sends the truck back to storage as default_shell, at
		// index 0.
		game.Tap("LateUiRoot/Shell(Clone)/Use");
		Assert.Equal(GameState.HangarCards, game.Contexts.game.gameState.state);
		Assert.Null(game.Host.FindActive("LateUiRoot/Shell(Clone)/Use"));
		Assert.Equal(CarType.Beetle, game.Contexts.car.GetEntities(CarMatcher.SlotHandler).Single(c => c.slotHandler.handler.slot.index == 0).car.data.type);
		Assert.Equal("default_shell", Data.Shells.Storage.SavedShells[0].id);
		game.Host.Wait(0.5f);
		// The Beetle's slot shows three places, none of them locked.
		Assert.Equal(3, SlotCards(game, 0).Length); // the truck's locked places went with it
		game.Tap("Buttons/Cars");
		Assert.Equal(new[] { "Rocket", "Shield" }, // the truck's own cards, in the garage now
			Cells(game, "Shells/Shell(Clone)/Cards").Select(c => c.Find("Name").GetComponent<TMPro.TMP_Text>().text));

		game.Restart();
		Assert.Equal("beetle_1", Slot(game, 0).slot.slot.shell.id);
		// The Turbo from the slot does not stay on the new car: the saved abilities are empty.
		Assert.Empty(Slot(game, 0).slot.slot.abilities);
	}

	[Fact]
	public void UpgradeSpendsGearsRaisesTheLevelAndOpensACardPlace() {
		using var game = new GameSession();
		// Twelve gears: level 2 costs 5, leaving 7, which is less than the 10 that level 3 costs.
		game.Contexts.meta.gearsEntity.ReplaceInteger(12);
		game.Tap("Buttons/Cars");
		game.Tap("SlotShell(Clone)/Upgrade");
		Assert.Equal(7, Gears(game));
		Assert.Contains("\"level\":2", PlayerPrefs.GetString("saved_slots"));
		Assert.Contains("lvl 2", game.Host.Screen());
		// The upgrade opens the second card place, which starts empty.
		Assert.Equal(CardType.None, SlotCards(game, 0)[1].card.type);

		game.Tap("SlotShell(Clone)/Upgrade"); // 10 gears for level 3: too few
		Assert.Equal(7, Gears(game));
		// The failed second upgrade leaves both the gears and the level unchanged, in the entity
		// and after the Restart.
		Assert.Equal(2, game.Contexts.shell.GetEntities(ShellMatcher.SlotHandler).Single().level.value);
		game.Restart();
		Assert.Equal(7, Gears(game));
		Assert.Equal(2, Slot(game, 0).slot.slot.shell.level);
	}

	[Fact]
	public void PopupUpgradeOfASpareCarStopsAtTheLastLevel() {
		using var game = WithSpareCars();
		game.Contexts.meta.gearsEntity.ReplaceInteger(100);
		game.Tap("Buttons/Cars");
		OpenPopup(game, "truck_4");
		Assert.Contains("NextLevel \"lvl 5\"", game.Host.Screen());
		game.Tap("LateUiRoot/Shell(Clone)/Upgrade");
		// From 100 gears, the step from level 4 to level 5 costs 80, leaving 20.
		Assert.Equal(20, Gears(game));
		Assert.Equal(5, Data.Shells.Storage.SavedShells.Single(s => s.id == "truck_4").level);
		Assert.Null(game.Host.FindActive("LateUiRoot/Shell(Clone)/Upgrade")); // no price for a sixth level: the button goes
	}

	[Fact]
	public void DustingASpareCarGivesItsGears() {
		using var game = WithSpareCars();
		// beetle_2 is the car beyond the garage's capacity of three, so it is marked redundant.
		Assert.True(ScrollShell(game, "beetle_2").isRedundant);
		game.Tap("Buttons/Dusting");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.HangarCarsDusting, game.Contexts.game.gameState.state);
		// In the dusting tab, the redundant car's gear price is fully visible.
		Assert.Equal(1f, ScrollShell(game, "beetle_2").view.value.Transform.Find("Gears").GetComponent<CanvasGroup>().alpha);
		OpenPopup(game, "beetle_2");
		Assert.Single(game.Popups(PopupType.ShellDust));
		Assert.Contains("Price \"30\"", game.Host.Screen());
		game.Tap("LateUiRoot/ShellDust(Clone)/Dust");
		// Dusting pays the 30 shown in the popup, saves the balance to K_GEARS and removes the car
		// from storage.
		Assert.Equal(30, Gears(game));
		Assert.Equal(30, PlayerPrefs.GetInt("K_GEARS"));
		Assert.DoesNotContain(Data.Shells.Storage.SavedShells, s => s.id == "beetle_2");
		Assert.Null(game.Host.FindActive("LateUiRoot/ShellDust(Clone)/Dust"));

		game.Restart();
		// After the Restart no car is redundant, since the garage is back within its capacity.
		Assert.Empty(game.Contexts.shell.GetEntities(ShellMatcher.Redundant));
	}

	[Fact]
	public void TheDustPopupShowsItsCarAndTheCarPopupsCloseWithTheirCloseButton() {
		using var game = WithSpareCars();
		game.Tap("Buttons/Cars");
		game.Host.Wait(0.5f);
		OpenPopup(game, "truck_4");
		game.Tap("LateUiRoot/Shell(Clone)/Close");
		// A short wait lets the popup entity close before the check.
		game.Host.Wait(0.1f);
		Assert.Empty(game.Popups(PopupType.Shell));

		game.Tap("Buttons/Dusting");
		game.Host.Wait(0.5f);
		OpenPopup(game, "truck_4");
		// The dust popup shows the car's own cell, here truck_4 at level 4.
		Assert.Equal("lvl 4", Text(game, "ShellDust(Clone)/Shell/PopupShell(Clone)/Level"));
		game.Tap("ShellDust(Clone)/Close");
		game.Host.Wait(0.1f);
		Assert.Empty(game.Popups(PopupType.ShellDust));
		Assert.Null(game.Host.FindActive("PopupShell(Clone)"));
	}

	[Fact]
	public void TooManyCarsLockTheRaceAndTheTutorialLeadsToDusting() {
		using var game = WithSpareCars();
		string Speech() => game.Contexts.game.tutorialEntity.tutorialInfo.value.speech;
		game.Tap("Buttons/Play");
		// With too many cars the race is locked: Play raises ModeSelectLocked and starts the
		// RedundantShells tutorial.
		Assert.Contains(game.Contexts.ui.GetEntities(UiMatcher.Popup), p => p.popup.type == PopupType.ModeSelectLocked);
		Assert.Equal(Data.Tutorial.GetFirstStepInfo(TutorialType.RedundantShells).speech, Speech());
		Dismiss(game);
		Assert.False(game.Contexts.game.hasTutorial);

		// The locked popup has no close button in the tree: closed as it would be.
		game.Contexts.ui.GetEntities(UiMatcher.Popup).Single(p => p.popup.type == PopupType.ModeSelectLocked).isDestroyed = true;
		game.Host.Wait(0.5f);
		// Closing the locked popup moves the tutorial to ShellDusting, and opening Cars then leads
		// to ShellDustButton.
		Assert.Equal(Data.Tutorial.GetFirstStepInfo(TutorialType.ShellDusting).speech, Speech());
		game.Tap("Buttons/Cars");
		Dismiss(game);
		Assert.Equal(Data.Tutorial.GetFirstStepInfo(TutorialType.ShellDustButton).speech, Speech());
		// The flag that this tutorial has been shown is saved as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("mode_select_locked_tutorial_shown"));
	}

	[Fact]
	public void CardPopupShowsTheFeaturesAtTheCardsLevel() {
		using var game = GameSession.PastTutorial();
		// Two more Rocket copies fill its bar, so the Restart shows 2/2 with an Upgrade button.
		Data.Cards.GetCardData(CardType.Rocket).IncreaseQuantity(2);
		game.Restart();
		game.Tap("Buttons/Cards");
		game.Host.Wait(0.5f);
		Assert.Equal("2/2", game.Host.FindActive("Card(Clone)/Bar/Count").GetComponent<TMPro.TMP_Text>().text);
		Assert.NotNull(game.Host.FindActive("Card(Clone)/Bar/Upgrade"));
		game.Tap("Card(Clone)/Info");
		// The Info tap opens one popup, which holds the Rocket card through its card handler.
		UiEntity popup = game.Contexts.ui.GetEntities(UiMatcher.Popup).Single();
		Assert.Equal(CardType.Rocket, popup.cardHandler.handler.card.type);
		game.Host.Wait(0.5f);
		string screen = game.Host.Screen();
		Assert.Contains("Name \"Damage\"", screen);
		Assert.Contains("Current \"25 \"", screen);
		Assert.Contains("Next \"30 \"", screen); // shown: the card has enough copies to level up
	}

	[Fact]
	public void TheCellsSitInTheirTabsAndCarsTheirCards() {
		using var game = WithSpareCars();
		game.Tap("Buttons/Cards");
		// Two slots: the truck's and the one hummer_1 filled.
		Assert.Equal(2, Cells(game, "Cards/Slots").Length);
		// The truck at level 1 has Turbo in its open place and two empty locked places.
		Assert.Equal(new[] { "Turbo", "", "" }, Cells(game, "Slot(Clone)/Root/Cards").Select(c => c.Find("Name").GetComponent<TMPro.TMP_Text>().text));
		Assert.Equal(3, Cells(game, "Slot(Clone)/Root/Cards#2").Length);
		Assert.Equal(Data.Cards.cards.Count, Cells(game, "Cards/Deck").Count(c => c.name == "Card(Clone)"));
		game.Tap("Buttons/Cars");
		// Four spare cars remain, since hummer_1 went into a slot, then the free-places cell and
		// the add button.
		Assert.Equal(new[] { "Beetle", "Monster Truck", "Hummer", "Beetle", "", "" }, // in the scroll's order, then the free places and the add button
			Cells(game, "Cars/Shells").Select(c => c.Find("Name")?.GetComponent<TMPro.TMP_Text>().text ?? ""));
		Assert.Equal(new[] { "EmptyShells(Clone)", "AddShell(Clone)" }, Cells(game, "Cars/Shells").Skip(4).Select(c => c.name));
		// The first spare car cell is beetle_1 with its Turbo and Roll.
		Assert.Equal(new[] { "Turbo", "Roll" }, Cells(game, "Shells/Shell(Clone)/Cards").Select(c => c.Find("Name").GetComponent<TMPro.TMP_Text>().text));
		// The slot's car is the truck with its own Rocket and Shield.
		Assert.Equal(new[] { "Rocket", "Shield" }, Cells(game, "SlotShells/SlotShell(Clone)/Cards").Select(c => c.Find("Name").GetComponent<TMPro.TMP_Text>().text));

		game.Host.Restart(); // the hangar builds its cars anew: seen within the second that a removal effect would last
		game.Host.Wait(0.5f);
		game.Tap("Buttons/Cars");
		Assert.Null(game.Host.FindActive("Shell(Clone)/RedundantRemoved(Clone)")); // no car was dusted
	}

	[Fact]
	public void ACardTappedForAnEmptySlotCardFillsItAndIsSaved() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Cards");
		game.Tap("SlotCard(Clone)/Delete");
		game.Tap("SlotCard(Clone)/Empty");
		// Shield is not selectable while Roll is, so Roll can fill the place that Delete emptied.
		Assert.False(Selectable(ScrollCard(game, CardType.Shield))); // one of the truck's own cards: not for its slot
		TapCell(game, ScrollCard(game, CardType.Roll).view.value, "Select");
		Assert.Equal(CardType.Roll, SlotCards(game, 0)[0].card.type);
		Assert.False(SlotCards(game, 0)[0].isUseCandidate);
		// Once in the slot, Roll is no longer active in the scroll and the place is no longer a
		// use candidate.
		Assert.False(ScrollCard(game, CardType.Roll).hasActiveInScroll);
		Assert.Equal("Roll", Text(game, "Slot(Clone)/Root/Cards/SlotCard(Clone)/Name"));

		game.Restart();
		Assert.Equal(new[] { CardType.Roll }, Slot(game, 0).slot.slot.abilities);
		Assert.Equal(CardType.Roll, SlotCards(game, 0)[0].card.type);
	}

	[Fact]
	public void AFullCardIsUpgradedFromItsPopupAndItsLevelAndQuantityAreSaved() {
		using var game = GameSession.PastTutorial();
		// Two more Roll copies make it full, so its popup can upgrade it.
		Data.Cards.GetCardData(CardType.Roll).IncreaseQuantity(2);
		game.Restart();
		game.Tap("Buttons/Cards");
		TapCell(game, ScrollCard(game, CardType.Roll).view.value, "Info");
		game.Tap("LateUiRoot/Card(Clone)/Upgrade");
		Assert.Equal(2, ScrollCard(game, CardType.Roll).level.value);
		// The upgrade spends the two copies: level 2 and quantity 0.
		Assert.Equal(0, ScrollCard(game, CardType.Roll).quantity.value);
		game.Host.Wait(0.5f);
		Assert.Equal("lvl 2", ScrollCard(game, CardType.Roll).view.value.Transform.Find("Level").GetComponent<TMPro.TMP_Text>().text);

		Data.Cards.GetCardData(CardType.Roll).IncreaseQuantity(2);
		// Level 2 is the last level, so this upgrade changes nothing and the two new copies stay.
		game.Tap("LateUiRoot/Card(Clone)/Upgrade"); // full again, but at the last level
		Assert.Equal(2, Data.Cards.GetCardData(CardType.Roll).Level);
		game.Restart();
		// After the Restart the level and both new copies are still there.
		Assert.Equal(2, ScrollCard(game, CardType.Roll).level.value);
		Assert.Equal(2, ScrollCard(game, CardType.Roll).quantity.value);
	}

	[Fact]
	public void TheBadgesCountTheNewCardsAndCarsOnEveryHangarEntry() {
		using var game = WithSpareCars();
		// The cards badge counts the new cards that are active in the scroll.
		int newCards = game.Contexts.card.GetEntities(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.New, CardMatcher.ActiveInScroll)).Length; // as GameNotificationUpdateSystem counts
		Assert.True(newCards > 0);
		Assert.Equal(newCards.ToString(), Text(game, "Buttons/Cards/Alert/Count"));
		// The cars badge starts at 4, one for each spare car in the garage.
		Assert.Equal("4", Text(game, "Buttons/Cars/Alert/Count"));

		game.Tap("Buttons/Cars");
		OpenPopup(game, "beetle_1");
		// Using beetle_1 takes one new car out of the garage, and the truck that comes back is not
		// counted as new.
		game.Tap("LateUiRoot/Shell(Clone)/Use"); // the truck that goes back to the garage is not new
		game.Host.Wait(0.5f);
		game.Tap("SlotCard(Clone)/Empty");
		// Putting the new Mine card into the slot takes it out of the scroll count.
		TapCell(game, ScrollCard(game, CardType.Mine).view.value, "Select"); // a new card in the deck is not new in the scroll
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		// Leaving the hangar for the shop and coming back re-enters the hangar, where the badges
		// are counted again: one card fewer and cars down to 3.
		game.Tap("Shop(Clone)/Buttons/Main");
		game.Host.Wait(0.5f);
		Assert.Equal((newCards - 1).ToString(), Text(game, "Buttons/Cards/Alert/Count"));
		Assert.Equal("3", Text(game, "Buttons/Cars/Alert/Count"));
	}

	[Fact]
	public void AnUnownedCardIsHiddenAndCannotGoIntoASlot() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Cards");
		game.Tap("SlotCard(Clone)/Delete");
		game.Tap("SlotCard(Clone)/Empty");
		CardEntity atomic = ScrollCard(game, CardType.AtomicRocket); // level 0: not owned
		// A card that is not owned is scaled to zero, so it is hidden, and it cannot be selected.
		Assert.Equal(Vector3.zero, atomic.view.value.Transform.localScale);
		Assert.False(Selectable(atomic));
		Assert.True(Selectable(ScrollCard(game, CardType.Roll)));
	}

	[Fact]
	public void EmptyTappedOnTwoPlacesLetsOneCardIn() {
		using var game = GameSession.PastTutorial();
		PlayerPrefs.SetString("saved_slots", // the truck at level 2: two open places
			"[{\"shell\":{\"id\":\"default_shell\",\"carType\":0,\"rarityType\":0,\"level\":2,\"abilities\":[3,20]},\"abilities\":[5]}]");
		game.Restart();
		game.Tap("Buttons/Cards");
		game.Tap("SlotCard(Clone)/Delete");
		game.Tap("SlotCard(Clone)/Empty");
		// Both emptied places are tapped, yet selecting Roll fills only one and clears every use
		// candidate.
		game.Tap("SlotCard(Clone)/Empty#2");
		TapCell(game, ScrollCard(game, CardType.Roll).view.value, "Select");
		Assert.Equal(new[] { CardType.Roll }, Slot(game, 0).slot.slot.abilities);
		Assert.Empty(game.Contexts.card.GetEntities(CardMatcher.UseCandidate));
	}

	[Fact]
	public void TheSlotCardOffersDeleteOnACardAndEmptyOnAnEmptyPlaceOnly() {
		using var game = GameSession.PastTutorial();
		game.Tap("Buttons/Cards");
		// On entry the truck's single open place holds Turbo, so only the first slot card offers
		// Delete and none offers Empty.
		Assert.Null(game.Host.FindActive("SlotCard(Clone)/Empty")); // the truck's one open place holds a card, the other two are locked
		Assert.Null(game.Host.FindActive("SlotCard(Clone)/Delete#2"));
		game.Tap("SlotCard(Clone)/Delete");
		Assert.Null(game.Host.FindActive("SlotCard(Clone)/Delete"));
		// After the delete, that place swaps Delete for Empty, and the locked places offer
		// neither.
		Assert.NotNull(game.Host.FindActive("SlotCard(Clone)/Empty"));
		Assert.Null(game.Host.FindActive("SlotCard(Clone)/Empty#2"));
	}

	[Fact]
	public void InfoOnANewCardClearsItsMarkAndLowersTheCardsBadge() {
		using var game = GameSession.PastTutorial();
		string badge = Text(game, "Buttons/Cards/Alert/Count");
		game.Tap("Buttons/Cards");
		CardEntity card = ScrollCard(game, CardType.RocketSwarm);
		Assert.True(card.isNew);
		// Opening the info of a new card clears its new mark and lowers the cards badge by one,
		// and the Restart shows the mark stays cleared.
		TapCell(game, card.view.value, "Info");
		Assert.False(card.isNew);
		Assert.Equal((int.Parse(badge) - 1).ToString(), Text(game, "Buttons/Cards/Alert/Count"));
		game.Restart();
		Assert.False(ScrollCard(game, CardType.RocketSwarm).isNew);
	}
}

/*
 * Drives whole races through GameSession. Race taps through the menus until a race is running.
 * Line stops the bots' card play and spaces the four cars at fixed offsets. Each test then plays
 * cards, either by tapping the on-screen card or by calling CardService.TryUseCard, advances
 * virtual time with Host.Wait, and checks the cars' and abilities' components. GiveCard builds a
 * card entity by hand, so any car can play any card type without it being in a deck. Errors
 * collects Error and Exception log messages raised while its action runs, so a logged error fails
 * a test even when nothing throws into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// Ability cards in a race: the race card, energy and cooldown, every card's effect on the cars, damage rules.
public class AbilityTests {
	// A race; a deck card put into the slot first by taps in the Cards tab, as the third race card.
	static GameSession Race(CardType deckCard = CardType.None) {
		var game = GameSession.PastTutorial();
		if (deckCard != CardType.None) {
			game.Tap("Buttons/Cards");
			game.Tap("SlotCard(Clone)/Delete");
			game.Host.Wait(2f); // the deck's cards scale in
			game.Tap("SlotCard(Clone)/Empty");
			// The deck's own cell is the single card entity of that type with no slot, shell or UI
			// handler; Single throws if there are none or several.
			Transform cell = game.Contexts.card.GetEntities(CardMatcher.Card)
				.Single(c => c.card.type == deckCard && !c.hasSlotHandler && !c.hasShellHandler && !c.hasUiHandler).view.value.Transform;
			int n = 1; // its place among the cards that show Select, as the Player counts them
			// Counts the earlier siblings that are scaled in and show Select, giving this cell's
			// 1-based place among them. For example, if two shown cells come before it, n is 3 and
			// the tap goes to Select#3.
			for (int i = 0; cell.parent.GetChild(i) != cell; i++)
				if (cell.parent.GetChild(i).localScale.x != 0f && cell.parent.GetChild(i).Find("Select").gameObject.activeSelf) n++;
			game.Tap("Deck/Card(Clone)/Select#" + n);
		}
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		// Polls up to 240 waits of 0.25 s, that is 60 s of game time, until the state is Game. The
		// assert then fails the test rather than letting it run without a started race.
		for (int i = 0; i < 240 && game.Contexts.game.gameState.state != GameState.Game; i++) game.Host.Wait(0.25f);
		Assert.Equal(GameState.Game, game.Contexts.game.gameState.state);
		return game;
	}

	/// <summary>
	/// Only entities that have both Car and Name count as race cars.
	/// </summary>
	static CarEntity[] Cars(GameSession game) => game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name));
	static CarEntity Player(GameSession game) => Cars(game).Single(c => c.isPlayer);
	/// <summary>
	/// Sorted by x, so index 0 is the rearmost bot; after Line, index 0 is behind the player and
	/// indexes 1 and 2 are ahead.
	/// </summary>
	static CarEntity[] Bots(GameSession game) => Cars(game).Where(c => !c.isPlayer).OrderBy(c => c.relativePosition.value.x).ToArray();
	/// <summary>
	/// Finds the one card of this type whose Handler is this car; Single throws if the car has no
	/// such card.
	/// </summary>
	static CardEntity Card(GameSession game, CarEntity car, CardType type) =>
		game.Contexts.card.GetEntities(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.Handler)).Single(c => c.handler.value == car && c.card.type == type);

	// The bots stop playing; the player drives second, a bot behind it and two ahead, one cell apart.
	static void Line(GameSession game) {
		foreach (var bot in Bots(game)) bot.RemoveBotCooldown();
		// Bots is re-sorted on each call, but all three calls run before any position changes, so
		// they agree on the order.
		var cars = new[] { Bots(game)[0], Player(game), Bots(game)[1], Bots(game)[2] };
		// Gives x = -6, -2, 2 and 6, so the player at -2 has one bot 4 behind and two bots ahead.
		for (int i = 0; i < cars.Length; i++) cars[i].ReplaceRelativePosition(new Vector3(-6f + 4f * i, 0f));
		game.Host.Wait(0.1f);
	}

	static CardEntity GiveCard(GameSession game, CarEntity car, CardType type) {
		// Sets the car's energy to 10 first, so the new card is playable if its cost is at most
		// 10.
		car.ReplaceCarEnergy(10f);
		var card = game.Contexts.card.CreateEntity();
		card.AddCard(type);
		card.AddLevel(1);
		card.AddEnergy(Data.Cards.GetCardData(type).General.energy);
		// The cooldown length is fixed at 2 s here rather than read from the card data.
		card.AddCardCooldownMax(2f);
		// Handler ties the card to its car, and Card finds cards by this link.
		card.AddHandler(car);
		return card;
	}

	static List<string> Errors(Action run) {
		var errors = new List<string>();
		// Keeps only Error and Exception entries; warnings and plain logs are ignored.
		Action<string, string, LogType> log = (text, stack, type) => { if (type == LogType.Exception || type == LogType.Error) errors.Add(text); };
		Application.logMessageReceived += log;
		// The finally block unsubscribes even when an Assert inside run throws, so no handler
		// stays on the static event for later tests.
		try { run(); } finally { Application.logMessageReceived -= log; }
		return errors;
	}

	[Fact]
	public void TappingARaceCardSpendsItsEnergyStartsItsCooldownAndItsRocketHitsTheCarAhead() {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game), ahead = Bots(game)[1];
		game.Host.Wait(2.5f);
		Assert.Contains("GameCard(Clone) [tap]\n        Icon\n        Name \"Rocket\"", game.Host.Screen());
		float energy = player.carEnergy.amount;
		Assert.Contains($"Amount \"{Mathf.FloorToInt(energy)}\"", game.Host.Screen()); // the energy number bounces back once it counts up
		// #1 is the first GameCard on screen, which the screen check above shows to be the Rocket.
		game.Tap("GameCard(Clone)#1");
		CardEntity rocket = Card(game, player, CardType.Rocket);
		// Energy has dropped by the Rocket's cost, compared to one decimal place.
		Assert.Equal(energy - rocket.energy.value, player.carEnergy.amount, 1);
		Assert.True(rocket.hasCardCooldown);
		// A second tap during the cooldown costs nothing: the energy still equals its value after
		// the first tap.
		game.Tap("GameCard(Clone)#1");
		Assert.Equal(energy - rocket.energy.value, player.carEnergy.amount, 1);
		game.Host.Wait(0.5f);
		Assert.Single(game.Contexts.ability.GetEntities(AbilityMatcher.RocketElement));
		game.Host.Wait(2.5f);
		Assert.False(rocket.hasCardCooldown);
		Assert.True(ahead.carHealth.amount < ahead.carHealth.max);
	}

	[Fact]
	public void ABotDestroyedByThePlayersRocketCountsForTheStatsTheMissionsAndTheKillstreak() {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game), ahead = Bots(game)[1];
		MissionEntity mission = game.Contexts.mission.GetEntities(MissionMatcher.MissionType).First(m => m.missionType.value == MissionType.EnemyDestroy);
		// Forced active so that the kill counts towards this mission.
		mission.ReplaceMissionState(MissionState.Active);
		// One health point left, so a single rocket hit destroys the bot.
		ahead.ReplaceCarHealth(1f, ahead.carHealth.max);
		game.Host.Wait(2.5f);
		// Energy refilled, so the tap is not refused for lack of it.
		player.ReplaceCarEnergy(10f);
		game.Tap("GameCard(Clone)#1");
		game.Host.Wait(2.5f);
		Assert.False(ahead.isEnabled);
		Assert.Equal(1, PlayerPrefs.GetInt("K_STATS_BotsDestroyed"));
		Assert.Equal(1, mission.quantity.value);
		Assert.Equal(1, game.Contexts.game.killstreak.value);
	}

	[Fact]
	public void ADestroyedBotsArmedMineStaysOnTheTrack() {
		using var game = Race();
		Line(game);
		CarEntity behind = Bots(game)[0];
		// Played through CardService on the rearmost bot, since the Mine is not one of the
		// player's cards.
		Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, behind, CardType.Mine)));
		game.Host.Wait(1f);
		var mine = game.Contexts.ability.GetEntities(AbilityMatcher.MineElement).Single();
		// After 1 s the mine shows no ElementBlink; the test keeps that state while its owner is
		// destroyed.
		Assert.False(mine.hasElementBlink);
		// Damage equal to the full maximum health destroys the bot whatever its current health.
		behind.ReplaceCarDamage(behind.carHealth.max);
		game.Host.Wait(0.5f);
		Assert.False(behind.isEnabled);
		Assert.True(mine.isEnabled);
		Assert.False(mine.isDestroyed);
	}

	[Fact]
	public void ACardNeedsItsEnergyNoCooldownAndNoFreezeAndItsCooldownCountsDown() {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game);
		CardEntity turbo = Card(game, player, CardType.Turbo), rocket = Card(game, player, CardType.Rocket);
		// Half a point short of the Rocket's cost: the Rocket is refused, the cheaper Turbo still
		// goes through, and a second Turbo is refused because of its cooldown.
		player.ReplaceCarEnergy(rocket.energy.value - 0.5f);
		Assert.False(Services.sharedInstance.CardService.TryUseCard(rocket));
		Assert.True(Services.sharedInstance.CardService.TryUseCard(turbo));
		Assert.False(Services.sharedInstance.CardService.TryUseCard(turbo));
		// Waits for the cooldown's full length plus a 0.1 s margin.
		game.Host.Wait(turbo.cardCooldownMax.value + 0.1f);
		Assert.False(turbo.hasCardCooldown);
		// With energy refilled and no cooldown, the ability freeze alone must make the card be
		// refused.
		player.isFrozenAbilitiesByRocket = true;
		player.ReplaceCarEnergy(10f);
		Assert.False(Services.sharedInstance.CardService.TryUseCard(turbo));
		player.isFrozenAbilitiesByRocket = false;
		Assert.True(Services.sharedInstance.CardService.TryUseCard(turbo));
		game.Host.Wait(0.2f);
		// Precision 0 compares the values rounded to whole numbers, leaving room for any change
		// during the 0.2 s wait.
		Assert.Equal(10f - turbo.energy.value, player.carEnergy.amount, 0);
	}

	public static TheoryData<CardType> CardTypes() {
		var types = new TheoryData<CardType>();
		// Only CardType values above Player become test cases; values at or below Player are left
		// out.
		foreach (CardType type in Enum.GetValues(typeof(CardType))) if (type > CardType.Player) types.Add(type);
		return types;
	}

	// The player plays each card once; what the card does shows on the player (P) or on a bot (B) within 5 s.
	[Theory, MemberData(nameof(CardTypes))]
	public void EveryCardTakesEffectOnTheCars(CardType type) {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game);
		CarEntity[] bots = Bots(game);
		// Health set to 50 so Regeneration has room to act; a heal shows as health above 50.
		if (type == CardType.Regeneration) player.ReplaceCarHealth(50f, player.carHealth.max);
		// The bot ahead gets a Shield first, so Emp shows itself by removing it.
		if (type == CardType.Emp) Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, bots[1], CardType.Shield)));
		var seen = new HashSet<string>();
		// Each car's start x, so the checks below measure each car's movement from this point.
		var start = Cars(game).ToDictionary(c => c, c => c.relativePosition.value.x);
		var errors = Errors(() => {
			game.Host.Wait(0.1f);
			var card = GiveCard(game, player, type);
			// Energy dropped to 1 so a gain is visible; P:energy needs more than 1.2 above the
			// energy right after playing the card.
			if (type == CardType.EnergySpeedUp) player.ReplaceCarEnergy(1f);
			Assert.True(Services.sharedInstance.CardService.TryUseCard(card));
			float energy = player.carEnergy.amount;
			// Fifty steps of 0.1 s. Each step adds labels such as P:ahead when the player is more
			// than 1 ahead of its start, or B:behind when a bot is 1.5 behind its start; a label,
			// once added, stays.
			for (float t = 0f; t < 5f; t += 0.1f) {
				game.Host.Wait(0.1f);
				foreach (var car in Cars(game)) {
					string who = car.isPlayer ? "P:" : "B:";
					float x = car.relativePosition.value.x - start[car];
					if (car.carHealth.amount < car.carHealth.max) seen.Add(who + "hurt");
					if (car.isPlayer && car.carHealth.amount > 50f && type == CardType.Regeneration) seen.Add(who + "healed");
					if (x > 1f) seen.Add(who + "ahead");
					if (x < -1f) seen.Add(who + "behind");
					if (car.bodyPosition.value.GetPosition().y > 0.5f) seen.Add(who + "jump");
					if (car.isBeaconMark) seen.Add(who + "mark");
					if (car.isFrozenAbilitiesByRocket) seen.Add(who + "frozen");
					if (car.hasShield) seen.Add(who + "shield");
					if (car.isAbsorbingShield) seen.Add(who + "absorbing");
					if (car.hasHealingShield) seen.Add(who + "healing");
					if (car.hasAbsorbingTurbo) seen.Add(who + "turbo");
					if (car.hasGhost) seen.Add(who + "ghost");
					if (car.hasFlashImmortality) seen.Add(who + "flash");
				}
				// These two labels are checked only within the first second after the card is
				// played.
				if (type == CardType.EnergySpeedUp && t < 1f && player.carEnergy.amount > energy + 1.2f) seen.Add("P:energy");
				if (type == CardType.Emp && t < 1f && !bots[1].hasShield) seen.Add("B:unshielded");
			}
		});
		Assert.Empty(errors);
		// Any card type not listed is expected to hurt a bot.
		string expected = type switch {
			CardType.Spikes or CardType.Shock or CardType.Harpoon => "B:behind",
			CardType.FrozenRocket => "B:frozen",
			CardType.Beacon => "B:mark",
			CardType.Emp => "B:unshielded",
			CardType.Slowdown => "P:behind",
			CardType.Turbo or CardType.Flash => "P:ahead",
			CardType.Roll or CardType.BoomJump => "P:jump",
			CardType.Shield => "P:shield",
			CardType.AbsorbingShield => "P:absorbing",
			CardType.HealingShield => "P:healing",
			CardType.AbsorbingTurbo => "P:turbo",
			CardType.Ghost => "P:ghost",
			CardType.Regeneration => "P:healed",
			CardType.EnergySpeedUp => "P:energy",
			_ => "B:hurt"
		};
		// Only the expected label is required; other effects seen along the way do not fail the
		// test.
		Assert.Contains(expected, seen);
		// After two more seconds, the FrozenRocket freeze and the Shield must both have ended.
		game.Host.Wait(2f);
		if (type == CardType.FrozenRocket) Assert.DoesNotContain(Cars(game), c => c.isFrozenAbilitiesByRocket);
		if (type == CardType.Shield) Assert.False(player.hasShield);
	}

	// The bot behind hooks the player, the player hooks the bot ahead; the player's Turbo drags only the bot behind.
	[Fact]
	public void ATurboDragsOnlyTheHarpoonHookedToTheBoostingCar() {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game), behind = Bots(game)[0];
		behind.ReplaceCarEnergy(10f);
		// The rear bot plays the Harpoon already among its own cards, with energy topped up first.
		Assert.True(Services.sharedInstance.CardService.TryUseCard(Card(game, behind, CardType.Harpoon)));
		Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, player, CardType.Harpoon)));
		AbilityEntity[] hooks = { };
		// Waits in 0.1 s steps, for up to 1 s, until both hooks exist and have a target.
		for (int i = 0; i < 10 && hooks.Length < 2; i++) {
			game.Host.Wait(0.1f);
			hooks = game.Contexts.ability.GetEntities(AbilityMatcher.AllOf(AbilityMatcher.HarpoonHook, AbilityMatcher.Target));
		}
		// The bot's hook is the one targeting the player, and the player's hook is the one it
		// handles; Single throws if either is missing or doubled.
		AbilityEntity behindsHook = hooks.Single(h => h.target.value == player), playersHook = hooks.Single(h => h.handler.value == player);
		Assert.True(Services.sharedInstance.CardService.TryUseCard(Card(game, player, CardType.Turbo)));
		game.Host.Wait(0.1f);
		Assert.True(behindsHook.isHarpoonDragging);
		Assert.False(playersHook.isHarpoonDragging);
	}

	[Fact]
	public void ShieldsBlockRocketsAbsorbersTakeDamageFirstAndResistanceCutsIt() {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game), ahead = Bots(game)[1];
		Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, ahead, CardType.Shield)));
		Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, player, CardType.Rocket)));
		game.Host.Wait(2f);
		// Full health means the Shield on the bot ahead took the rocket.
		Assert.Equal(ahead.carHealth.max, ahead.carHealth.amount);

		float health = player.carHealth.amount;
		player.isAbsorbingShield = true;
		// An absorbing-shield ability entity with 15 points to absorb, handled by the player and
		// built by hand.
		var absorber = game.Contexts.ability.CreateEntity();
		absorber.AddCard(CardType.AbsorbingShield);
		absorber.AddHandler(player);
		absorber.AddAbsorbingAmount(15f);
		// The first 10 damage is fully absorbed, leaving 5 points. The next 10 uses those 5, lets
		// 5 reach health and spends the absorber, which clears isAbsorbingShield.
		player.ReplaceCarDamage(10f);
		game.Host.Wait(0.1f);
		Assert.Equal(health, player.carHealth.amount);
		player.ReplaceCarDamage(10f);
		game.Host.Wait(0.1f);
		Assert.Equal(health - 5f, player.carHealth.amount);
		Assert.False(player.isAbsorbingShield);

		// A resistance of 0.5 halves the next 10 damage to 5, so health ends 10 below the start.
		player.AddCarDamageResistance(0.5f);
		player.ReplaceCarDamage(10f);
		game.Host.Wait(0.1f);
		Assert.Equal(health - 10f, player.carHealth.amount);
	}

	[Fact]
	public void AShieldLastsAsLongAsItsElementEvenInSlowMotion() {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game);
		var errors = Errors(() => {
			Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, player, CardType.Shield)));
			game.Host.Wait(0.1f);
			var element = game.Contexts.ability.GetEntities(AbilityMatcher.ShieldElement).Single();
			// Car and shield element both run at half speed; the loop checks that the shield holds
			// until the element ends or its time runs out.
			player.ReplaceTimeScale(0.5f);
			element.ReplaceTimeScale(0.5f);
			while (element.isEnabled && element.hasTimeRemaining) {
				Assert.True(player.hasShield);
				game.Host.Wait(0.1f);
			}
			// One more step gives the shield time to be removed after its element ends.
			game.Host.Wait(0.1f);
			Assert.False(player.hasShield);
		});
		Assert.Empty(errors);
	}

	// A bot's Roll drops the player's flying Beacon (its target gone); the cars then touch it with no error.
	[Fact]
	public void ABeaconDroppedByARollTouchesTheCarsWithNoError() {
		// The Beacon becomes the third race card, so it is tapped as GameCard#3.
		using var game = Race(CardType.Beacon);
		Line(game);
		game.Host.Wait(2.5f);
		var errors = Errors(() => {
			game.Tap("GameCard(Clone)#3");
			game.Host.Wait(0.2f);
			Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, Bots(game)[1], CardType.Roll)));
			game.Host.Wait(5f);
		});
		Assert.Empty(errors);
		// No car stays marked by the dropped beacon.
		Assert.DoesNotContain(Cars(game), c => c.isBeaconMark);
	}

	// A drone that ends in the frame its next bullet is due raises no error from its object's last Update.
	[Fact]
	public void ADroneEndingWhenItsBulletIsDueRaisesNoError() {
		using var game = Race(CardType.Drone);
		Line(game);
		game.Host.Wait(4f);
		int shots = 0, frames = 0;
		// Counts each DroneBullet entity added to the group, that is, each shot.
		game.Contexts.ability.GetGroup(AbilityMatcher.DroneBullet).OnEntityAdded += (g, e, i, c) => shots++;
		var errors = Errors(() => {
			game.Tap("GameCard(Clone)#3");
			// Steps one frame at a time until the first bullet appears, for at most 90 frames.
			for (int f = 0; f < 90 && shots < 1; f++) game.Host.Wait(PlayerLoop.FrameTime);
			// frames ends as the number of frames between the first and second bullets, the
			// drone's firing interval.
			for (; frames < 90 && shots < 2; frames++) game.Host.Wait(PlayerLoop.FrameTime);
			// For example, bullets 30 frames apart give a 29-frame wait after the second one.
			game.Host.Wait(PlayerLoop.FrameTime * (frames - 1)); // up to the frame before the third bullet's
			game.Contexts.ability.GetEntities(AbilityMatcher.DroneElement).Single().isDestroyed = true; // as its hide's end does
			game.Host.Wait(0.5f);
		});
		Assert.Empty(errors);
		// Exactly two shots: a drone destroyed the frame before its third bullet fires no more.
		Assert.Equal(2, shots);
	}

	// The player's drone, between a bot 2 behind and a bot 4 ahead, targets the nearer bot behind.
	[Fact]
	public void APlayersDroneTargetsTheNearerOfTheBotsAheadAndBehind() {
		using var game = Race();
		Line(game);
		CarEntity player = Player(game), behind = Bots(game)[0];
		// The rear bot moves to x = -4, 2 behind the player at -2, while the nearest bot ahead, at
		// 2, is 4 away.
		behind.ReplaceRelativePosition(new Vector3(-4f, 0f));
		Assert.True(Services.sharedInstance.CardService.TryUseCard(GiveCard(game, player, CardType.Drone)));
		game.Host.Wait(1.5f);
		var drone = game.Contexts.ability.GetEntities(AbilityMatcher.DroneElement).Single();
		Assert.Same(behind, drone.target.value);
	}

	// A frozen rocket whose launch ends just over its target's roof (the target right behind the player)
	// freezes it with no error.
	[Fact]
	public void AFrozenRocketLaunchedOverItsTargetsRoofFreezesItWithNoError() {
		using var game = Race(CardType.FrozenRocket);
		Line(game);
		// The player moves to x = 6.5, just past the bot at 6, which Bots then lists as index 2
		// right behind it.
		Player(game).ReplaceRelativePosition(new Vector3(6.5f, 0f));
		game.Host.Wait(2.5f);
		var errors = Errors(() => {
			game.Tap("GameCard(Clone)#3");
			game.Host.Wait(1f);
		});
		Assert.Empty(errors);
		Assert.True(Bots(game)[2].isFrozenAbilitiesByRocket);
	}
}

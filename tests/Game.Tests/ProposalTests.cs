/*
 * Checks the pursuit-stars offer: WithStars adds stars to the proposal entity, lets it save,
 * restarts and opens mode select. Enough stars give a Claim that enters the reward state, resets
 * the saved count to 0 and starts a cooldown that outlives a restart. Too few stars, or no time
 * server, leave the offer as it was.
 */
using System;
using Entitas;
using UnityEngine;
using Xunit;

// The pursuit-stars offer (a chest for stars gathered in pursuit races).
public class ProposalTests {
	static PrefsService Prefs => Services.sharedInstance.PrefsService;

	// What pursuit races leave: the stars they gathered, saved; then the game starts again.
	static GameSession WithStars(int stars) {
		var game = LeagueTests.Start();
		ProposalEntity offer = game.Contexts.proposal.pursuitStarsEntity;
		// Adds to the current count rather than setting it, and clears isPersisted so the change
		// is written before the restart reloads it.
		offer.ReplaceInteger(offer.integer.value + stars);
		offer.isPersisted = false;
		game.Host.Wait(0.1f);
		game.Restart();
		game.Tap("Buttons/Play");
		game.Host.Wait(0.5f);
		return game;
	}

	[Fact]
	public void GatheredStarsFillTheOfferAndItsChestIsClaimedOnceThenCoolsDown() {
		using var game = WithStars(Data.Pursuit.chestStarsRequired);
		// At the required count the star counter is hidden and the Claim button shows instead.
		Assert.Null(game.Host.FindActive("Pursuit(Clone)/Offer/Stars"));
		game.Tap("Offer/Reward/Claim");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Reward, game.Contexts.game.gameState.state);
		Assert.Empty(game.Popups(PopupType.ModeSelect));
		// The default of -1 keeps a missing key from passing as 0.
		Assert.Equal(0, Prefs.GetInt("K_PROPOSAL_PURSUIT_STARS_COUNT", -1));

		game.Restart();
		ProposalEntity offer = game.Contexts.proposal.pursuitStarsEntity;
		Assert.Equal(0, offer.integer.value);
		// The cooldown runs from the claim, and a few seconds pass in the waits and the restart,
		// so the range sits just under the full cooldown.
		Assert.InRange(offer.timeRemaining.value, Data.Pursuit.chestCooldownSeconds - 5, Data.Pursuit.chestCooldownSeconds - 1);
		game.Tap("Buttons/Play");
		game.Host.Wait(0.5f);
		Assert.NotNull(game.Host.FindActive("Pursuit(Clone)/OfferTimer"));
		// Waiting the whole cooldown clears the timer and the star counter shows again.
		game.Host.Wait(Data.Pursuit.chestCooldownSeconds);
		Assert.False(offer.hasTimeRemaining);
		Assert.NotNull(game.Host.FindActive("Pursuit(Clone)/Offer/Stars"));
	}

	[Fact]
	public void NoChestWithTooFewStarsOrWithoutTheTimeServer() {
		using var game = WithStars(Data.Pursuit.chestStarsRequired - 1);
		// One short shows as "n-1/n" with no Claim; calling ClaimReward directly still requests no
		// time check.
		Assert.Contains($"\"{Data.Pursuit.chestStarsRequired - 1}/{Data.Pursuit.chestStarsRequired}\"", game.Host.Screen());
		Assert.Null(game.Host.FindActive("Offer/Reward/Claim"));
		game.Host.FindActive("Pursuit(Clone)").GetComponent<PursuitModeRewardBehaviour>().ClaimReward();
		game.Host.Wait(0.5f);
		Assert.False(game.Contexts.proposal.pursuitStarsEntity.isTimeValidationRequested);

		ProposalEntity offer = game.Contexts.proposal.pursuitStarsEntity;
		// Both values are set to the required count so the Claim button shows without a restart.
		offer.ReplaceInteger(Data.Pursuit.chestStarsRequired);
		offer.ReplaceActualInteger(Data.Pursuit.chestStarsRequired);
		game.Host.Wait(0.1f);
		// With the time server disabled through TIME_SERVER_OFFSET the claim changes nothing; the
		// finally block clears the variable for later tests.
		Environment.SetEnvironmentVariable("TIME_SERVER_OFFSET", "none");
		try {
			game.Tap("Offer/Reward/Claim");
			game.Host.Wait(0.5f);
		} finally {
			Environment.SetEnvironmentVariable("TIME_SERVER_OFFSET", null);
		}
		Assert.Equal(GameState.HangarMain, game.Contexts.game.gameState.state);
		Assert.Equal(Data.Pursuit.chestStarsRequired, offer.integer.value);
		Assert.False(offer.hasTimeRemaining);
	}
}

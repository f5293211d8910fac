/*
 * Each UpdateBots call first advances pending BotAction entities and, when a delay runs out,
 * fetches the matching card of the handler car through BotConditions and tries to play it. It then
 * advances each live bot's decision cooldown and, when that runs out, rolls a new cooldown and may
 * schedule an action from a weighted pick. The BotConditions instance is made by the first AddBot
 * and shared by later behaviours and by both stages.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Random = UnityEngine.Random;

// Drives the bot cars: each bot weighs the behaviours of its preset against the race (BotConditions)
// and plays the chosen card after a reaction delay (a Bot context BotAction entity).
public sealed class BotService : Service
{
	/// <summary>
	/// Only live bots: cars with Car, Bot and BotCooldown that are neither Destroyed nor Finished.
	/// </summary>
	private readonly IGroup<CarEntity> bots;
	private readonly IGroup<BotEntity> actions;
	/// <summary>
	/// GetEntities copies group members into these buffers, so the loops may replace or destroy
	/// entities without changing the list they walk.
	/// </summary>
	private readonly List<CarEntity> botsBuffer;
	private readonly List<BotEntity> actionsBuffer;
	/// <summary>
	/// Parallel lists, index for index, cleared and refilled by each SelectAbility call.
	/// </summary>
	private readonly List<BotBaseBehaviour> choices;
	private readonly List<int> weights;
	private BotConditions conditions;

	public BotService(Contexts contexts) : base(contexts)
	{
		bots = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Bot, CarMatcher.BotCooldown)
			.NoneOf(CarMatcher.Destroyed, CarMatcher.Finished));
		actions = contexts.bot.GetGroup(BotMatcher.AllOf(BotMatcher.BotAction, BotMatcher.Handler));
		botsBuffer = new List<CarEntity>();
		actionsBuffer = new List<BotEntity>();
		choices = new List<BotBaseBehaviour>();
		weights = new List<int>();
	}

	// Makes the car a bot that plays its cards by the preset.
	public void AddBot(CarEntity car, BotPreset preset)
	{
		// Made once, on the first bot, then passed to every later behaviour.
		conditions = conditions ?? new BotConditions(contexts, Services.sharedInstance);

		var behaviours = new BotBaseBehaviour[preset.behaviours.Count];
		for (int i = 0; i < behaviours.Length; i++)
		{
			behaviours[i] = CreateBehaviour(car, preset.behaviours[i]);
		}
		car.ReplaceBot(preset.general, behaviours);
		// Each bot starts with its own random cooldown within decisionCooldown.
		car.ReplaceBotCooldown(Random.Range(preset.general.decisionCooldown.x, preset.general.decisionCooldown.y));
	}

	// Counts the bots' cooldowns and actions down by deltaTime (each scaled by its TimeScale).
	public void UpdateBots(float deltaTime)
	{
		foreach (var action in actions.GetEntities(actionsBuffer))
		{
			// TimeScale scales the countdown: timeBefore 0.5, deltaTime 0.1 and scale 2 give 0.3.
			float timeBefore = action.botAction.timeBefore - deltaTime * (action.hasTimeScale ? action.timeScale.value : 1f);
			if (timeBefore > 0f)
			{
				action.ReplaceBotAction(action.botAction.abilityType, timeBefore);
				continue;
			}

			// The card is looked up when the delay ends, not when the ability was chosen; with no
			// card the action is dropped unplayed.
			var card = conditions.GetCard(action.handler.value, action.botAction.abilityType);
			if (card != null)
			{
				Services.sharedInstance.CardService.TryUseCard(card);
			}
			// Destroyed whether or not a card was played, so each action fires at most once.
			action.Destroy();
		}

		foreach (var car in bots.GetEntities(botsBuffer))
		{
			float cooldown = car.botCooldown.value - deltaTime * (car.hasTimeScale ? car.timeScale.value : 1f);
			if (cooldown > 0f)
			{
				car.ReplaceBotCooldown(cooldown);
				continue;
			}

			var general = car.bot.generalData;
			// Rolled again before choosing, so a bot with nothing to play still waits a full
			// cooldown.
			car.ReplaceBotCooldown(Random.Range(general.decisionCooldown.x, general.decisionCooldown.y));

			var abilityType = SelectAbility(car);
			if (abilityType != CardType.None)
			{
				var action = contexts.bot.CreateEntity();
				// This delay is counted down by the first loop, starting from the next UpdateBots
				// call.
				action.AddBotAction(abilityType, Random.Range(general.actionDelay.x, general.actionDelay.y));
				action.AddHandler(car);
			}
		}
	}

	// A weighted random pick (base + dynamic weight) among the relevant behaviours whose card can be played now.
	private CardType SelectAbility(CarEntity car)
	{
		choices.Clear();
		weights.Clear();
		int total = 0;
		foreach (var behaviour in car.bot.behaviours)
		{
			// A behaviour is skipped when its card is missing or unusable, the car's energy is
			// below energyMinimum, or IsRelevant is false.
			var card = conditions.GetCard(car, behaviour.data.abilityType);
			if (card == null || !Services.sharedInstance.CardService.CanUseCard(card)
				|| car.carEnergy.amount < behaviour.data.energyMinimum || !behaviour.IsRelevant())
				continue;

			int weight = behaviour.data.baseWeight + behaviour.GetDynamicWeight();
			// Non-positive weights are dropped, so every choice has a real share and total is
			// positive whenever anything was chosen.
			if (weight <= 0)
				continue;

			choices.Add(behaviour);
			weights.Add(weight);
			total += weight;
		}

		// Integer Random.Range excludes the max: with weights 3 and 1, total 4, rolls 0 to 2 pick
		// the first and 3 the second. With no choices, total is 0 and the loop returns None.
		int roll = Random.Range(0, total);
		for (int i = 0; i < choices.Count; i++)
		{
			roll -= weights[i];
			if (roll < 0)
				return choices[i].data.abilityType;
		}
		return CardType.None;
	}

	/// <summary>
	/// Maps each card type to its behaviour; Emp also takes contexts and services. Any other type,
	/// None included, throws ArgumentException, aborting AddBot before the car's Bot is replaced.
	/// </summary>
	private BotBaseBehaviour CreateBehaviour(CarEntity car, BotBehaviourData data)
	{
		switch (data.abilityType)
		{
			case CardType.Rocket: return new RocketBotBehaviour(car, data, conditions);
			case CardType.RocketSwarm: return new RocketSwarmBotBehaviour(car, data, conditions);
			case CardType.SmartRocket: return new SmartRocketBotBehaviour(car, data, conditions);
			case CardType.AtomicRocket: return new AtomicRocketBotBehaviour(car, data, conditions);
			case CardType.FrozenRocket: return new FrozenRocketBotBehaviour(car, data, conditions);
			case CardType.Grenade: return new GrenadeBotBehaviour(car, data, conditions);
			case CardType.Mine: return new MineBotBehaviour(car, data, conditions);
			case CardType.Spikes: return new SpikesBotBehaviour(car, data, conditions);
			case CardType.Shock: return new ShockBotBehaviour(car, data, conditions);
			case CardType.Slowdown: return new SlowdownBotBehaviour(car, data, conditions);
			case CardType.Emp: return new EmpBotBehaviour(contexts, Services.sharedInstance, car, data, conditions);
			case CardType.Harpoon: return new HarpoonBotBehaviour(car, data, conditions);
			case CardType.Drone: return new DroneBotBehaviour(car, data, conditions);
			case CardType.Beacon: return new BeaconBotBehaviour(car, data, conditions);
			case CardType.Flamethrower: return new FlamethrowerBotBehaviour(car, data, conditions);
			case CardType.SelfDestruction: return new SelfDestructionBotBehaviour(car, data, conditions);
			case CardType.TurboSlam: return new TurboSlamBotBehaviour(car, data, conditions);
			case CardType.Shield: return new ShieldBotBehaviour(car, data, conditions);
			case CardType.AbsorbingShield: return new AbsorbingShieldBotBehaviour(car, data, conditions);
			case CardType.HealingShield: return new HealingShieldBotBehaviour(car, data, conditions);
			case CardType.Regeneration: return new RegenerationBotBehaviour(car, data, conditions);
			case CardType.Ghost: return new GhostBotBehaviour(car, data, conditions);
			case CardType.Roll: return new RollBotBehaviour(car, data, conditions);
			case CardType.BoomJump: return new BoomJumpBotBehaviour(car, data, conditions);
			case CardType.Flash: return new FlashBotBehaviour(car, data, conditions);
			case CardType.Turbo: return new TurboBotBehaviour(car, data, conditions);
			case CardType.AbsorbingTurbo: return new AbsorbingTurboBotBehaviour(car, data, conditions);
			case CardType.EnergySpeedUp: return new EnergySpeedUpBotBehaviour(car, data, conditions);
			default: throw new ArgumentException("No bot behaviour for " + data.abilityType);
		}
	}
}

/*
 * Runs when Car is added to a car entity: only the player's car, and only while the active mode is
 * Boss, gets CarDamageResistance from the current boss shell's playerDamageResistance.
 */
using System.Collections.Generic;
using Entitas;

// In boss mode the player's car resists the boss's damage by the boss's share.
public sealed class BossModePlayerDamageResistanceSystem : ReactiveSystem<CarEntity> {

	readonly GameContext gameContext;

	public BossModePlayerDamageResistanceSystem(Contexts contexts, Services services) : base(contexts.car) {
		gameContext = contexts.game;
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
		return context.CreateCollector(CarMatcher.Car.Added());
	}

	protected override bool Filter(CarEntity entity) {
		return entity.hasCar && entity.isPlayer && gameContext.activeGameMode.value == GameMode.Boss;
	}

	protected override void Execute(List<CarEntity> entities) {
		// One lookup serves the whole batch; with a value of 0.25, CarDamageSystem turns a 100
		// damage hit into 75 health lost.
		var resistance = Data.Bot.GetBossData(Data.Bot.CurrentBossLevel).BossShellData.playerDamageResistance;
		foreach (var e in entities) {
			e.ReplaceCarDamageResistance(resistance);
		}
	}
}

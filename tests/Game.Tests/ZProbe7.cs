using System;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;
public class ZProbe7 {
	[Fact]
	public void Cops() {
		using var game = new GameSession();
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		PlayerPrefs.SetInt("K_PURSUIT_TUTORIAL_SHOWN", 1);
		game.Restart();
		game.Tap("Buttons/Play");
		game.Tap("Pursuit(Clone)/Play");
		for (int i = 0; i < 80; i++) {
			game.Host.Wait(0.5f);
			var c = game.Contexts;
			string cars = string.Join(" | ", c.car.GetEntities(CarMatcher.AllOf(CarMatcher.Name, CarMatcher.Car)).Select(e => $"{e.name.value}{(e.isDestroyed ? "X" : "")} hp={(e.hasCarHealth ? e.carHealth.amount : -1):0} x={(e.hasPosition ? e.position.value.x : 0):0.0} rx={(e.hasRelativePosition ? e.relativePosition.value.x : 0):0.0} off={e.isOffscreen} cull={e.isCulled} en={(e.hasCarEnergy ? e.carEnergy.amount : -1):0.0}"));
			string ab = string.Join(",", c.ability.GetEntities().Where(a => a.hasCard && a.hasTarget).Select(a => a.card.type + ">" + (a.target.value is CarEntity t && t.hasName ? t.name.value : "?")));
			Console.WriteLine($"P {i/2f} {c.game.gameState.state} {cars} ab[{ab}] cam={(c.camera.mainEntity.hasPosition ? c.camera.mainEntity.position.value.x : 0):0.0}");
			if (c.game.gameState.state == GameState.Game && i % 4 == 0) game.Host.Tap("GameCard(Clone)#1");
			if (c.game.gameState.state == GameState.Result) break;
		}
	}
}

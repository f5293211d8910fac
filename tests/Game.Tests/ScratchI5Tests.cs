using System;
using System.IO;
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class ScratchI5Tests {
	readonly ITestOutputHelper o;
	public ScratchI5Tests(ITestOutputHelper o) { this.o = o; }

	[Fact]
	public void Scratch() {
		using var game = new GameSession();
		Services.sharedInstance.PrefsService.SetInt("K_TUTORIAL_INDEX", 1);
		game.Restart();
		var c = game.Contexts;
		foreach (var s in c.slot.GetEntities()) if (s.hasSlot) s.ReplaceSlot(s.slot.index, s.slot.type, s.slot.slot);
		game.Host.Wait(0.2f);
		o.WriteLine("tutorial " + c.game.hasTutorial + " selected slot " + (c.slot.selectedEntity != null));
		foreach (var car in c.car.GetEntities()) o.WriteLine("car " + car + " view " + car.hasView);
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		o.WriteLine("mode " + c.game.activeGameMode.value + " launched " + c.slot.GetEntities().Any(s => s.isLaunched));
		for (int i = 0; i < 60; i++) {
			game.Host.Wait(0.5f);
			if (i % 4 == 3) foreach (var car in c.car.GetEntities()) if (car.hasName) o.WriteLine($"  {car.name.value} {(car.hasCar ? car.car.type.ToString() : "-")} pos {(car.hasPosition ? car.position.value.x : -1)} place {(car.hasPlace ? car.place.value : 0)} hp {(car.hasCarHealth ? car.carHealth.amount : -1)} en {(car.hasCarEnergy ? car.carEnergy.amount : -1)} fin {car.isFinished} ts {(car.hasTimeScale ? car.timeScale.value : 1)}");
			o.WriteLine("  chunks " + string.Join(",", c.location.GetEntities().Where(l => l.hasChunk && l.hasPosition).Select(l => l.position.value.x + (l.isDestroyed ? "d" : ""))));
			if (i == 48) foreach (var l in c.location.GetEntities()) o.WriteLine("  loc " + l + (l.hasChunk ? " layer " + l.chunk.layerEntity + " x " + l.position.value.x : ""));
			o.WriteLine($"t{i} state {c.game.gameState.state} delayed {c.game.hasDelayedState} cars {c.car.count} session {c.game.isSession} {(c.game.isSession && c.game.sessionEntity.hasTimeRemaining ? c.game.sessionEntity.timeRemaining.value : -1)} finish {c.location.isFinishFlag} places {c.game.GetEntities(GameMatcher.Place).Length}");
		}
	}
}

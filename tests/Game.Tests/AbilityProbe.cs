using Entitas;
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class AbilityProbe {
	public static TheoryData<CardType> Types() {
		var d = new TheoryData<CardType>();
		foreach (CardType t in Enum.GetValues(typeof(CardType))) if (t > CardType.Player) d.Add(t);
		return d;
	}

	[Theory, MemberData(nameof(Types))]
	public void Probe(CardType type) {
		var log = new StringBuilder();
		Action<string, string, LogType> h = (t, s, l) => { if (l != LogType.Log) log.AppendLine(l + " " + t); };
		using var game = new GameSession();
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		game.Restart();
		game.Tap("Buttons/Play");
		game.Tap("Default(Clone)/Play");
		for (int i = 0; i < 200 && game.Contexts.game.gameState.state != GameState.Game; i++) game.Host.Wait(0.25f);
		game.Host.Wait(3f);
		Application.logMessageReceived += h;
		try {
			var car = game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name)).Single(c => c.isPlayer);
			var bots = game.Contexts.car.GetEntities(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Name)).Where(c => !c.isPlayer).ToArray();
			foreach (var c in game.Contexts.card.GetEntities(CardMatcher.Handler)) if (!c.handler.value.isPlayer) c.RemoveHandler();
			var card = game.Contexts.card.CreateEntity();
			var data = Data.Cards.GetCardData(type);
			card.AddCard(type); card.AddLevel(1); card.AddEnergy(data.General.energy); card.AddCardCooldownMax(2f); card.AddHandler(car);
			car.ReplaceCarEnergy(10f);
			string before = string.Join(" ", bots.Select(b => b.carHealth.amount.ToString("0")));
			bool ok = Services.sharedInstance.CardService.TryUseCard(card);
			log.AppendLine("used " + ok + " pos " + car.position.value + " bots " + string.Join(" ", bots.Select(b => b.position.value.x.ToString("0.0"))));
			var seen = new System.Collections.Generic.SortedSet<string>();
			var abil = new System.Collections.Generic.SortedSet<string>();
			var baseC = new System.Collections.Generic.HashSet<string>(game.Contexts.car.GetEntities().SelectMany(c => c.GetComponents().Select(x => x.GetType().Name)));
			for (int i = 0; i < 12; i++) {
				for (int k = 0; k < 5; k++) {
					game.Host.Wait(0.1f);
					foreach (var c in game.Contexts.car.GetEntities()) foreach (var x in c.GetComponents()) if (!baseC.Contains(x.GetType().Name)) seen.Add((c.isPlayer ? "P:" : "B:") + x.GetType().Name.Replace("Component", ""));
					foreach (var a in game.Contexts.ability.GetEntities()) abil.Add(string.Join(",", a.GetComponents().Select(x => x.GetType().Name.Replace("Component", "")).Where(n => n != "Handler" && n != "Parent" && n != "PoolView" && n != "Asset" && n != "View" && n != "AssetLoaded" && n != "Position")));
					foreach (var m in game.Contexts.motion.GetEntities()) if (m.hasHandler) abil.Add("motion:" + string.Join(",", m.GetComponents().Select(x => x.GetType().Name.Replace("Component", ""))));
				}
				foreach (var a in game.Contexts.ability.GetEntities()) if (a.hasView && !a.hasAbilityHandler && a.hasCard || a.hasMineElement || a.hasSpikesElement) log.AppendLine("   e " + a.view.value.GameObject.name + (a.view.value.GameObject.GetComponent<MineDamageBehaviour>() is MineDamageBehaviour md ? " trg=" + typeof(MineDamageBehaviour).GetField("areTriggersEnabled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(md) + " active=" + a.view.value.GameObject.activeInHierarchy + " col=" + a.view.value.GameObject.GetComponent<Collider2D>().enabled : "") + " at " + a.view.value.Transform.position + " " + string.Join(",", a.GetComponents().Select(x => x.GetType().Name.Replace("Component", ""))));
				log.AppendLine("   cars " + string.Join(" ", game.Contexts.car.GetEntities(CarMatcher.Car).Select(c => c.bodyPosition.value.GetPosition().ToString())));
				log.AppendLine("t " + (i * 0.5f + 0.5f) + " abil " + game.Contexts.ability.GetEntities().Length + " me " + car.carHealth.amount.ToString("0") + " rel " + (car.hasRelativePosition ? car.relativePosition.value.x.ToString("0.0") : "-") + " spd " + (car.hasMotionMoving ? car.motionMoving.speed.ToString("0.0") : "-") + " by " + car.bodyPosition.value.GetPosition().y.ToString("0.00") + " rot " + car.bodyRotationRoot.value.transform.eulerAngles.z.ToString("0") + " bots " + string.Join(" ", bots.Select(b => b.carHealth.amount.ToString("0") + "@" + (b.hasRelativePosition ? b.relativePosition.value.x.ToString("0.0") : "-"))) + " state " + game.Contexts.game.gameState.state);
			}
			log.AppendLine("cars: " + string.Join(" ", seen));
			foreach (var a in abil) log.AppendLine("  ab: " + a);
		} finally {
			Application.logMessageReceived -= h;
			File.WriteAllText("/tmp/i6/probe-" + type + ".txt", log.ToString());
		}
	}
}

public class AbilityCoverageProbe {
	[Fact]
	public void Coverage() {
		var log = new StringBuilder();
		var used = new System.Collections.Generic.Dictionary<CardType, int>();
		var errs = new System.Collections.Generic.List<string>();
		Action<string, string, LogType> h = (t, s, l) => { if (l == LogType.Exception || l == LogType.Error) errs.Add(t.Split('\n')[0] + " | " + string.Join(" / ", t.Split('\n').Skip(1).Take(4))); };
		using var game = new GameSession();
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		game.Restart();
		Application.logMessageReceived += h;
		var seen = new System.Collections.Generic.HashSet<AbilityEntity>();
		game.Contexts.ability.GetGroup(AbilityMatcher.AbilityPreparation).OnEntityAdded += (g, a, i, c) => { used.TryGetValue(a.abilityPreparation.card, out int n); used[a.abilityPreparation.card] = n + 1; };
		try {
			for (int race = 0; race < 4; race++) {
				game.Tap("Buttons/Play");
				game.Tap("Default(Clone)/Play");
				for (int i = 0; i < 400 && game.Contexts.game.gameState.state != GameState.Result; i++) {
					game.Host.Wait(0.25f);
					if (i % 20 == 10) foreach (var b in game.Contexts.car.GetEntities(CarMatcher.Bot)) {
						var cond = new BotConditions(game.Contexts, Services.sharedInstance);
						log.AppendLine("  dbg " + b.car.type + " e=" + b.carEnergy.amount.ToString("0.0") + " cd=" + (b.hasBotCooldown ? b.botCooldown.value.ToString("0.0") : "-") + ": " + string.Join(" ", b.bot.behaviours.Select(x => x.data.abilityType + (cond.GetCard(b, x.data.abilityType) == null ? "!nocard" : (Services.sharedInstance.CardService.CanUseCard(cond.GetCard(b, x.data.abilityType)) ? "" : "!cant") + (x.IsRelevant() ? "" : "!irr")))));
					}
					foreach (var a in game.Contexts.ability.GetEntities(AbilityMatcher.AbilityPreparation)) if (seen.Add(a)) { log.AppendLine("  " + game.Contexts.game.gameState.state + " " + a.handler.value.car.type + (a.handler.value.isPlayer ? "(P)" : "") + " " + a.abilityPreparation.card + " e=" + a.handler.value.carEnergy.amount.ToString("0.0") + " hp=" + a.handler.value.carHealth.amount.ToString("0")); used.TryGetValue(a.abilityPreparation.card, out int n); used[a.abilityPreparation.card] = n + 1; }
				}
				log.AppendLine("  bots: " + string.Join(" ", game.Contexts.car.GetEntities(CarMatcher.Car).Select(c => c.car.type + (c.isPlayer ? "(P)" : "") + " hp=" + c.carHealth.amount.ToString("0") + " cards=" + game.Contexts.card.GetEntities(CardMatcher.Handler).Count(k => k.handler.value == c))));
				var p = game.Contexts.game.GetEntities(GameMatcher.Place).Where(x => x.isPlayer).Select(x => x.place.value + " " + x.raceResult.type).FirstOrDefault();
				log.AppendLine("race " + race + " state " + game.Contexts.game.gameState.state + " player " + p + " types " + used.Count);
				Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
				for (int i = 0; i < 20 && game.Contexts.game.gameState.state != GameState.HangarMain; i++) game.Host.Wait(0.25f);
				game.Host.Wait(1f);
			}
		} finally {
			Application.logMessageReceived -= h;
			foreach (var kv in used.OrderBy(k => k.Key)) log.AppendLine(kv.Key + " " + kv.Value);
			foreach (CardType t in Enum.GetValues(typeof(CardType))) if (t > CardType.Player && !used.ContainsKey(t)) log.AppendLine("UNUSED " + t);
			foreach (var e in errs.Distinct()) log.AppendLine("ERR " + e);
			File.WriteAllText("/tmp/i6/coverage.txt", log.ToString());
		}
	}
}

public class TeardownProbe {
	[Fact]
	public void Teardown() {
		var errs = new System.Collections.Generic.List<string>();
		Action<string, string, LogType> h = (t, s, l) => { if (l == LogType.Exception || l == LogType.Error) errs.Add(t); };
		using var game = new GameSession();
		PlayerPrefs.SetInt("K_TUTORIAL_INDEX", 1);
		game.Restart();
		Application.logMessageReceived += h;
		try {
			game.Tap("Buttons/Play");
			game.Tap("Default(Clone)/Play");
			for (int i = 0; i < 400 && game.Contexts.game.gameState.state != GameState.Result; i++) game.Host.Wait(0.25f);
			Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
			for (int i = 0; i < 12 && game.Contexts.game.gameState.state != GameState.HangarMain; i++) game.Host.Wait(0.25f);
			try { typeof(GameController).GetMethod("Update", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(GameController.Instance, null); } catch (Exception ex) { errs.Add("UPDATE " + ex.InnerException); }
			errs.Add("ctrl " + typeof(GameController).GetField("currentController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(GameController.Instance));
			errs.Add("state " + game.Contexts.game.gameState.state + " cells " + game.Contexts.motion.GetEntities(MotionMatcher.Cell).Length);
		} finally {
			Application.logMessageReceived -= h;
			File.WriteAllText("/tmp/i6/teardown.txt", string.Join("\n----\n", errs));
		}
	}
}

using System.Collections.Generic;
using Entitas;
using UnityEngine;

// The race cars that have joined (no join delay left) get their car: the active slot for the player, the next bot
// shell and preset for the others (Default and Boss races take theirs from Data.Bot here, Pursuit waves set their
// own), full health, no energy, a sorting order, a free start cell and the race car's view in place of the loading
// view. Before the start they wait (TimeScale 0). The main camera gets its MoveInfo for the race.
public sealed class GameCarLoadSystem : IInitializeSystem, IExecuteSystem {

	readonly GameContext gameContext;
	readonly CameraContext cameraContext;
	readonly BotContext botContext;
	readonly IViewService viewService;
	readonly BotService botService;
	readonly CarsMotionService carsMotionService;
	readonly IGroup<CarEntity> joinedCars;
	readonly IGroup<MotionEntity> cells;
	readonly List<CarEntity> carsBuffer = new List<CarEntity>();
	readonly List<MotionEntity> cellsBuffer = new List<MotionEntity>();
	int loadedCount;

	public GameCarLoadSystem(Contexts contexts, Services services) {
		gameContext = contexts.game;
		cameraContext = contexts.camera;
		botContext = contexts.bot;
		viewService = services.ViewService;
		botService = services.BotService;
		carsMotionService = services.CarsMotionService;
		joinedCars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Name).NoneOf(CarMatcher.Car, CarMatcher.TimeRemaining, CarMatcher.Destroyed));
		cells = contexts.motion.GetGroup(MotionMatcher.Cell);
	}

	public void Initialize() {
		cameraContext.mainEntity.ReplaceMoveInfo(Data.Camera.playerTargetMoveInfo);
		loadedCount = 0;

		var mode = gameContext.activeGameMode.value;
		if (mode == GameMode.Pursuit) {
			return;
		}

		var shellDatas = mode == GameMode.Boss
			? new List<BotShellData> { Data.Bot.GetBossData(Data.Bot.CurrentBossLevel).BossShellData }
			: new List<BotShellData>(Data.Bot.raceShells);
		shellDatas.Shuffle();
		var shells = shellDatas.ConvertAll(data => new BotShellDefaultFactory(data).Create());
		botContext.ReplaceBotShellProvider(new CyclicObjectProvider<BotShell>(shells));
		botContext.ReplaceBotPresetProvider(new CyclicObjectProvider<BotPreset>(Data.Bot.racePresets));
	}

	public void Execute() {
		foreach (var car in joinedCars.GetEntities(carsBuffer)) {
			var slot = car.isPlayer
				? Data.Shells.Storage.SavedSlots[Data.Shells.Storage.ActiveSlotIndex]
				: botContext.botShellProvider.value.Next().slot;
			var carData = Data.Cars.GetCarData(slot.shell.carType);

			car.AddCar(slot.shell.carType, carData, slot);
			car.AddLevel(slot.shell.level);
			car.AddCarSortingOrder(loadedCount++);
			var health = carData.Health.GetHealth(slot.shell.rarityType, slot.shell.level);
			car.AddCarHealth(health, health);
			car.AddCarEnergy(0f);
			if (!gameContext.isSession) {
				car.ReplaceTimeScale(0f);
			}
			if (!car.isPlayer) {
				botService.AddBot(car, botContext.botPresetProvider.value.Next());
			}

			cells.GetEntities(cellsBuffer);
			var cell = carsMotionService.FindClosestEmptyCell(cellsBuffer[Random.Range(0, cellsBuffer.Count)]);
			car.AddRelativePosition(cell.relativePosition.value);
			car.ReplacePosition(carsMotionService.GetWorldPositionFromRelativePosition(cell.relativePosition.value));
			car.AddMotionIdle(0f, cell.leftEdge.value, cell.rightEdge.value);

			viewService.DestroyView(car);
			car.ReplaceParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
			car.ReplaceAsset(Data.Assets.cars[slot.shell.carType].cars[GameState.Game]);
		}
	}
}

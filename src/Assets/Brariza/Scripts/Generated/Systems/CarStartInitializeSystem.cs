/*
 * Builds the race's car entities once at start. The constructor loads one nickname pool from CSV
 * text resources; Initialize then sets the car count by game mode, picks a random player car,
 * names every other car and gives each car its loading view, parent, camera target and idle sound.
 * In simulated multiplayer only some cars join at once, and the rest get a random delay, with how
 * many join depending on internet availability.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;

public sealed class CarStartInitializeSystem : IInitializeSystem {

    readonly GameContext gameContext;
    readonly CarContext carContext;
    readonly BossContext bossContext;
    readonly SoundService soundService;
    readonly InternetService internetService;
    readonly GameService gameService;
    readonly string[] nicknames;

    public CarStartInitializeSystem(Contexts contexts, Services services) {
        gameContext = contexts.game;
        carContext = contexts.car;
        bossContext = contexts.boss;
        soundService = services.SoundService;
        internetService = services.InternetService;
        gameService = services.GameService;

        // Every file's names are merged into one pool that is read-only after construction;
        // Initialize copies it per race.
        var nicknames = new List<string>();
        foreach (var filename in Data.Assets.carNicknames) {
            var text = Resources.Load<TextAsset>(filename).text;
            text = text.Trim();
            var csv = CSVReader.SplitCsvGrid(text);
            // Takes the cells of column 0, one per second-dimension index, for GetLength(1) - 1
            // entries.
            var csvNicknames = new string[csv.GetLength(1) - 1];
            for (var i = 0; i < csvNicknames.Length; i++) {
                csvNicknames[i] = csv[0, i];
            }
            nicknames.AddRange(csvNicknames);
        }
        this.nicknames = nicknames.ToArray();
    }

    public void Initialize() {
        var gameMode = gameContext.activeGameMode.value;

        // Pursuit forces one car and Boss two; any other mode keeps the car count already stored
        // in the car context.
        switch (gameMode) {
            case GameMode.Pursuit:
                carContext.ReplaceCarsCount(1);
                break;
            case GameMode.Boss:
                carContext.ReplaceCarsCount(2);
                break;
        }

        // Number of cars, taken in index order, that join without a delay. Outside simulated
        // multiplayer all cars join at once; in simulated multiplayer with internet it is random
        // in 0..carsCount inclusive, since the int Random.Range excludes its max; otherwise it
        // stays 1.
        var getInRaceCount = 1;
        if (!gameService.IsSimulatedMultiplayerMode(gameMode)) {
            getInRaceCount = carContext.carsCount.value;
        } else if (internetService.IsInternetAvailable) {
            getInRaceCount = Random.Range(0, carContext.carsCount.value + 1);
        }

        // A per-race copy, so names removed on pick don't repeat in this race while the loaded
        // pool stays whole.
        var nicknamesList = new List<string>(nicknames);

        // Int Random.Range excludes its max, so the player index is 0..carsCount-1 and exactly one
        // car is the player.
        var playerIdx = Random.Range(0, carContext.carsCount.value);
        for (var i = 0; i < carContext.carsCount.value; i++) {

            var carEntity = carContext.CreateEntity();
            carEntity.isPlayer = i == playerIdx;

            carEntity.AddAsset(Data.Assets.carUiElements[CarUiType.LoadingView]);

            carEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);

            carEntity.AddCameraTarget(CameraTargetComponent.Mode.Relative);

            // The player gets a fixed name and the allies group; no other car gets a group here.
            if (carEntity.isPlayer) {
                carEntity.AddName("你");
                carEntity.AddGroup(GroupComponent.Type.Allies);
            } else {
                string nickname;
                // Tutorial naming wins over boss naming, which wins over a random nickname.
                if (gameContext.hasTutorial)
                    nickname = "BOT";
                else if (bossContext.hasBossLevel)
                    nickname = string.Format("头目 LVL {0}", bossContext.bossLevel.value);
                else {
                    // A picked name is removed so no two bots share it; this needs at least as
                    // many pooled names as non-player cars.
                    var idx = Random.Range(0, nicknamesList.Count);
                    nickname = nicknamesList[idx];
                    nicknamesList.RemoveAt(idx);
                }
                carEntity.AddName(nickname);
            }

            // The player always joins at once but still uses up one count. E.g. 4 cars, count 1,
            // player at index 2: car 0 joins (count 0), car 1 gets a delay, the player joins
            // (count -1), car 3 gets a delay.
            if (carEntity.isPlayer || getInRaceCount > 0) {
                getInRaceCount--;
            } else {
                // Float Random.Range includes both ends, so the delay lies in 1..4.
                carEntity.AddTimeRemaining(Random.Range(1f, 4f));
            }

            soundService.PlaySoundCar("car_idle", carEntity, false);
        }
    }
}

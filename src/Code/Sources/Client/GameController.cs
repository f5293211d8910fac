/*
 * Unity entry point that builds the services and the Entitas features and drives them each frame.
 * Global features run every frame whatever the state. Late global features run after the active
 * state's systems. Only one GameStateFeaturesController is active at a time, chosen by the current
 * GameState, and several states share one instance, so moving between those states does not
 * restart it. Update runs Execute on every tier, then switches controllers, then runs Cleanup.
 * FixedUpdate and LateUpdate drive only the active controller.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : SingletonMonoBehaviour<GameController>
{
    /// <summary>
    /// RateService parents the rate-us popup here.
    /// </summary>
    public Transform UiRoot;
    /// <summary>
    /// GameService parents the SwitchPlane transition popup here.
    /// </summary>
    public Transform LateUiRoot;
    public Transform Game;

    private Contexts contexts;
    private Services services;

    /// <summary>
    /// These run first in each Update, before the active state's systems.
    /// </summary>
    private readonly List<Feature> globalFeatures = new List<Feature>();
    /// <summary>
    /// These run after the active controller's Execute and before the controller switch.
    /// </summary>
    private readonly List<Feature> lateGlobalFeatures = new List<Feature>();
    /// <summary>
    /// The hangar states map to one shared instance, as do Start, Game and Result.
    /// </summary>
    private readonly Dictionary<GameState, GameStateFeaturesController> controllers = new Dictionary<GameState, GameStateFeaturesController>();
    private GameStateFeaturesController currentController;

    private void Start()
    {
        contexts = Contexts.sharedInstance;
        services = Services.sharedInstance;
        services.Initialize(contexts);

        globalFeatures.Add(new GameStateSystems(contexts, services));
        globalFeatures.Add(new GameModeSystems(contexts, services));
        globalFeatures.Add(new PauseGameTimeSystems(contexts, services));
        globalFeatures.Add(new TimeValidationSystems(contexts, services));
        globalFeatures.Add(new MissionsSystems(contexts, services));
        globalFeatures.Add(new ProposalSystems(contexts, services));
        globalFeatures.Add(new ShopSystems(contexts, services));
        globalFeatures.Add(new BankSystems(contexts, services));
        globalFeatures.Add(new LocalNotificationSystems(contexts, services));
        globalFeatures.Add(new GameNotificationSystems(contexts, services));
        globalFeatures.Add(new SettingsSystems(contexts, services));
        globalFeatures.Add(new UiSystems(contexts, services));
        globalFeatures.Add(new IntegerDynamicSystems(contexts, services));
        globalFeatures.Add(new LoadingViewSystems(contexts, services));

        lateGlobalFeatures.Add(new CreateScreenFeature(contexts, services));
        lateGlobalFeatures.Add(new ViewSystems(contexts, services));
        lateGlobalFeatures.Add(new SoundSystems(contexts, services));
        lateGlobalFeatures.Add(new EventSystems(contexts));
        lateGlobalFeatures.Add(new VibrationEventSystems(contexts));
        lateGlobalFeatures.Add(new AnalyticsSystems(contexts, services));

        var hangar = new HangarFeaturesController(contexts, services);
        controllers[GameState.HangarMain] = hangar;
        controllers[GameState.HangarCards] = hangar;
        controllers[GameState.HangarCars] = hangar;
        controllers[GameState.HangarCarsDusting] = hangar;
        var game = new GameFeaturesController(contexts, services);
        controllers[GameState.Start] = game;
        controllers[GameState.Game] = game;
        controllers[GameState.Result] = game;
        controllers[GameState.Reward] = new RewardFeaturesController(contexts, services);
        controllers[GameState.League] = new LeagueFeaturesController(contexts, services);
        controllers[GameState.Shop] = new ShopFeaturesController(contexts, services);
        controllers[GameState.Collection] = new CollectionFeaturesController(contexts, services);
        // The HashSet visits each shared controller once. Every controller starts deactivated, so
        // its reactive systems collect nothing until its state becomes current.
        foreach (var controller in new HashSet<GameStateFeaturesController>(controllers.Values))
            controller.DeactivateReactiveSystems();

        // Global features initialise before late ones. A state controller initialises only when it
        // is switched to.
        foreach (var feature in globalFeatures)
            feature.Initialize();
        foreach (var feature in lateGlobalFeatures)
            feature.Initialize();

        // The hangar controller takes over at the first Update's SwitchController, not here.
        contexts.game.ReplaceGameState(GameState.HangarMain);
    }

    private void Update()
    {
        // Unity can call Update before Start has set contexts, so the frame is skipped until then.
        if (contexts == null)
            return;

        foreach (var feature in globalFeatures)
            feature.Execute();
        if (currentController != null)
            currentController.Execute(GameStateFeaturesController.UpdateType.Update);
        foreach (var feature in lateGlobalFeatures)
            feature.Execute();

        // Because the switch happens between Execute and Cleanup, a state set during this frame's
        // Execute gets its controller initialised this frame, and that controller first executes
        // next frame.
        SwitchController();

        // A newly switched controller gets Cleanup right after its Initialize, with no Execute in
        // between.
        foreach (var feature in globalFeatures)
            feature.Cleanup();
        if (currentController != null)
            currentController.Cleanup(GameStateFeaturesController.UpdateType.Update);
        foreach (var feature in lateGlobalFeatures)
            feature.Cleanup();
    }

    private void FixedUpdate()
    {
        // Nothing runs until the first state switch has chosen a controller.
        if (currentController == null)
            return;

        currentController.Execute(GameStateFeaturesController.UpdateType.Fixed);
        currentController.Cleanup(GameStateFeaturesController.UpdateType.Fixed);
    }

    private void LateUpdate()
    {
        if (currentController == null)
            return;

        currentController.Execute(GameStateFeaturesController.UpdateType.Late);
        currentController.Cleanup(GameStateFeaturesController.UpdateType.Late);
    }

    // The controller of the current game state takes over once the state's screen exists.
    private void SwitchController()
    {
        GameStateFeaturesController next = null;
        // Without a GameState, or with a state missing from the map, next stays null and the
        // current controller is torn down.
        if (contexts.game.hasGameState)
            controllers.TryGetValue(contexts.game.gameState.state, out next);

        // This also covers states that share a controller. For example, HangarMain to HangarCars
        // causes no teardown and no re-initialisation.
        if (next == currentController)
            return;

        if (currentController != null)
        {
            // Deactivating before TearDown stops the old controller's collectors from gathering
            // changes made during its teardown.
            currentController.DeactivateReactiveSystems();
            currentController.TearDown();
        }

        currentController = next;

        if (currentController != null)
        {
            // Activating before Initialize lets the collectors catch entities changed during
            // initialisation.
            currentController.ActivateReactiveSystems();
            currentController.Initialize();
        }
    }

    private void OnApplicationPause(bool pause)
    {
        if (contexts == null)
            return;

        // The moment of pausing is saved under K_APP_PAUSE_TIMESTAMP as the time service's
        // Unix-seconds timestamp.
        if (pause)
            services.PrefsService.SetLong("K_APP_PAUSE_TIMESTAMP", services.TimeService.Timestamp());

        // This adds or removes the GamePause flag. StatsService's group handlers use that flag to
        // stop and restart play time.
        contexts.game.isGamePause = pause;
    }

    private void OnApplicationFocus(bool focus)
    {
        if (contexts == null)
            return;

        contexts.game.isGameFocus = focus;
    }

    protected override void OnDestroy()
    {
        if (contexts != null)
        {
            // Teardown follows the same order as a switch: the active controller, then global and
            // late features, and the services last.
            if (currentController != null)
            {
                currentController.DeactivateReactiveSystems();
                currentController.TearDown();
            }

            foreach (var feature in globalFeatures)
                feature.TearDown();
            foreach (var feature in lateGlobalFeatures)
                feature.TearDown();

            services.OnDestroy();
        }

        base.OnDestroy();
    }
}

/*
 * Gathers the race-location systems. Entitas runs children in the order added, so chunks are
 * created and moved before finish checks. CheckFinishSystem also marks cars Finished before
 * FinishTimeScaleSystem reads the player's finished state.
 */
using Entitas;

public sealed class GameLocationSystems : Feature
{
	public GameLocationSystems(Contexts contexts, Services services)
	{
		Add(new CreateGameLocationSystem(contexts, services));
		Add(new ChunkSystems(contexts, services));
		Add(new StraightToFinishSystem(contexts, services));
		Add(new StraightToFinishOnPlayerDestroySystem(contexts, services));
		Add(new CreateEnergyBoostSystem(contexts));
		Add(new FlagTriggerSystems(contexts, services));
		Add(new CheckFinishSystem(contexts, services));
		Add(new CameraTargetOnPlayerSystem(contexts, services));
		Add(new FinishTimeScaleSystem(contexts, services));
		Add(new MotionWorldStopSystem(contexts, services));
		Add(new TearDownLocationSystem(contexts, services));
		Add(new TearDownGameSoundsSystem(contexts, services));
		Add(new OnBumpCleanupSystem(contexts, services));
	}
}

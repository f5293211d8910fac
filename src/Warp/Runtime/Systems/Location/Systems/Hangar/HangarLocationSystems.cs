/*
 * Gathers the hangar location systems: creation, hangar background music, and chunk and location
 * teardown, with no chunk creation or movement.
 */
using Entitas;

public sealed class HangarLocationSystems : Feature
{
	public HangarLocationSystems(Contexts contexts, Services services)
	{
		Add(new CreateHangarLocationSystem(contexts, services));
		Add(new GameMusicSystem(contexts, services, AudioKeys.BackgroundMusic.BACKGROUND_MUSIC_HANGAR));
		Add(new TearDownChunksSystem(contexts, services));
		Add(new TearDownLocationSystem(contexts, services));
	}
}

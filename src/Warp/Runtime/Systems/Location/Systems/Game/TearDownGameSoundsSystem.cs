using Entitas;

// Stops the race's sounds (those of cars and abilities) when the race features are torn down.
public sealed class TearDownGameSoundsSystem : ITearDownSystem
{
	readonly IGroup<SoundEntity> gameSounds;

	public TearDownGameSoundsSystem(Contexts contexts, Services services)
	{
		gameSounds = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.Sound).AnyOf(SoundMatcher.Handler, SoundMatcher.AbilityHandler));
	}

	public void TearDown()
	{
		foreach (var sound in gameSounds.GetEntities())
		{
			sound.isSoundStop = true;
		}
	}
}

using Entitas;

// The race and the hangar play their music (the race's is faded out by ResultStateOnFinishSystem at the finish).
public sealed class GameMusicSystem : IInitializeSystem {
	readonly SoundService soundService;
	readonly string musicKey;

	public GameMusicSystem(Contexts contexts, Services services, string musicKey) {
		soundService = services.SoundService;
		this.musicKey = musicKey;
	}

	public void Initialize() {
		soundService.PlayMusic(musicKey);
	}
}

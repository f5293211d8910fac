using Entitas;

// The race plays its music (faded out by ResultStateOnFinishSystem at the finish).
public sealed class GameMusicSystem : IInitializeSystem {
	readonly SoundService soundService;

	public GameMusicSystem(Contexts contexts, Services services) {
		soundService = services.SoundService;
	}

	public void Initialize() {
		soundService.PlayMusic("background_music_ingame");
	}
}

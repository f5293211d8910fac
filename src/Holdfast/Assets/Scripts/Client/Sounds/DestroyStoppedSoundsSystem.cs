using System.Collections.Generic;
using Entitas;

// A stopped sound (SoundStop) is over: its view goes back to the pool and its entity goes, so that a new music can be the only SoundMusic.
public sealed class DestroyStoppedSoundsSystem : ReactiveSystem<SoundEntity> {
	readonly SoundService soundService;

	public DestroyStoppedSoundsSystem(Contexts contexts, Services services) : base(contexts.sound) {
		soundService = services.SoundService;
	}

	protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
		return context.CreateCollector(SoundMatcher.SoundStop.Added());
	}

	protected override bool Filter(SoundEntity entity) {
		return entity.isEnabled && entity.isSoundStop;
	}

	protected override void Execute(List<SoundEntity> entities) {
		foreach (SoundEntity sound in entities) {
			soundService.DestroySoundView(sound);
		}
	}
}

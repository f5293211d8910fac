using System.Collections.Generic;
using Entitas;

// One sound group per category (SoundService mutes, pauses and sets the volume of a category through it).
public sealed class SoundGroupsInitSystem : IInitializeSystem {
	readonly SoundContext soundContext;

	public SoundGroupsInitSystem(Contexts contexts, Services services) {
		soundContext = contexts.sound;
	}

	public void Initialize() {
		foreach (SoundCategoryType type in System.Enum.GetValues(typeof(SoundCategoryType))) {
			SoundEntity group = soundContext.CreateEntity();
			group.isSoundGroup = true;
			group.AddSoundCategory(type);
			group.AddSoundVolume(1f);
		}
	}
}

// A sound that SoundService creates gets its view (an AudioSource with SoundBehaviour) from SoundService.
public sealed class SoundViewSystem : ReactiveSystem<SoundEntity> {
	readonly SoundContext soundContext;
	readonly SoundService soundService;

	public SoundViewSystem(Contexts contexts, Services services) : base(contexts.sound) {
		soundContext = contexts.sound;
		soundService = services.SoundService;
	}

	protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
		return context.CreateCollector(SoundMatcher.Asset);
	}

	protected override bool Filter(SoundEntity entity) {
		return entity.isEnabled && entity.hasAsset && !entity.isAssetLoaded;
	}

	protected override void Execute(List<SoundEntity> entities) {
		foreach (SoundEntity sound in entities) {
			soundService.CreateSoundView(soundContext, sound);
		}
	}
}

// A sound starts when its delay is over (SoundBehaviour plays it when SoundDelay is removed).
public sealed class SoundDelaySystem : IExecuteSystem {
	readonly IGroup<SoundEntity> delayedSounds;
	readonly ITimeService timeService;

	public SoundDelaySystem(Contexts contexts, Services services) {
		delayedSounds = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.SoundDelay, SoundMatcher.View));
		timeService = services.TimeService;
	}

	public void Execute() {
		float delta = timeService.UnscaledDeltaTime();
		foreach (SoundEntity sound in delayedSounds.GetEntities()) {
			if (sound.soundDelay.value - delta > 0) {
				sound.ReplaceSoundDelay(sound.soundDelay.value - delta);
			} else {
				sound.RemoveSoundDelay();
			}
		}
	}
}

// SoundService.ChangeSoundVolume: the target's volume goes to the changer's volume over its duration.
public sealed class SoundVolumeChangeSystem : IExecuteSystem {
	readonly IGroup<SoundEntity> changers;
	readonly ITimeService timeService;

	public SoundVolumeChangeSystem(Contexts contexts, Services services) {
		changers = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.SoundVolumeChanger, SoundMatcher.TimeRemaining, SoundMatcher.SoundTarget, SoundMatcher.SoundVolume));
		timeService = services.TimeService;
	}

	public void Execute() {
		float delta = timeService.UnscaledDeltaTime();
		foreach (SoundEntity changer in changers.GetEntities()) {
			SoundEntity target = changer.soundTarget.value;
			float left = changer.timeRemaining.value;
			if (!changer.isDestroyed && target.isEnabled && target.hasSoundVolume) {
				float volume = target.soundVolume.value;
				target.ReplaceSoundVolume(left > delta ? volume + (changer.soundVolume.value - volume) * delta / left : changer.soundVolume.value);
			}
			if (changer.isDestroyed || !target.isEnabled || left <= delta) {
				changer.Destroy();
			} else {
				changer.ReplaceTimeRemaining(left - delta);
			}
		}
	}
}

// A sound that has played to its end (SoundBehaviour clears SoundPlaying) goes back to the pool; looping ones play until stopped.
public sealed class SoundFinishedSystem : ReactiveSystem<SoundEntity> {
	readonly SoundService soundService;

	public SoundFinishedSystem(Contexts contexts, Services services) : base(contexts.sound) {
		soundService = services.SoundService;
	}

	protected override ICollector<SoundEntity> GetTrigger(IContext<SoundEntity> context) {
		return context.CreateCollector(SoundMatcher.SoundPlaying.Removed());
	}

	protected override bool Filter(SoundEntity entity) {
		return entity.isEnabled && !entity.isSoundPlaying && !entity.isSoundLooping && !entity.isSoundPause;
	}

	protected override void Execute(List<SoundEntity> entities) {
		foreach (SoundEntity sound in entities) {
			soundService.DestroySoundView(sound);
		}
	}
}

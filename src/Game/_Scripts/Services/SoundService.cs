/*
 * Creates and controls sound entities in the sound context. The play methods look a key up in
 * Data.SoundsData and create an entity carrying asset path, volume, pitch, category, delay and
 * looping, linked to the group entity of its category. Volume, mute, pause and stop for a whole
 * category are set on that group entity. Per-sound stops, volume fades and rotating voice lines
 * act on individual entities, and the voice counters are kept through PrefsService.
 * CreateSoundView loads the clip and attaches a pooled AudioSource view, and DestroySoundView
 * resets the view and returns it to the pool.
 */
using System;
using Entitas.Unity;
using UnityEngine;

public class SoundService : Service
{
	private const string TutorCharacterVoiceCounter = "tutor_character_voice_counter";

	private const int MaxTutorVoices = 3;

	private const string KManCopsVoicesCounter = "k_man_cops_voices_counter";

	private const string KWomanCopsVoicesCounter = "k_woman_cops_voices_counter";

	private const int MaxCopsVoicesCount = 3;

	private readonly PrefsService prefsService;

	private readonly Entitas.IGroup<SoundEntity> soundGroups;

	private readonly Entitas.IGroup<SoundEntity> musics;

	private readonly Entitas.IGroup<SoundEntity> sounds;

	private readonly Entitas.IGroup<SoundEntity> carSounds;

	private readonly Entitas.IGroup<SoundEntity> volumeChangers; 

	private readonly GameObject soundPrefab;

	public SoundService(Contexts contexts, PrefsService prefsService) : base(contexts)
	{
		this.prefsService = prefsService;
		// Each entity in this group stands for one sound category. GetSoundsGroup returns the
		// first one whose category matches.
		soundGroups = contexts.sound.GetGroup(SoundMatcher.SoundGroup);
		musics = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.SoundMusic, SoundMatcher.SoundVolume));
		sounds = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.Sound, SoundMatcher.SoundVolume));
		// Sounds that have a Handler. StopSoundsCar uses this group to stop every sound tied to
		// one car.
		carSounds = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.Sound, SoundMatcher.Handler, SoundMatcher.SoundVolume));			
		volumeChangers = contexts.sound.GetGroup(SoundMatcher.AllOf(SoundMatcher.SoundVolumeChanger,SoundMatcher.TimeRemaining,SoundMatcher.SoundTarget, SoundMatcher.SoundChangeVolumeDuration, SoundMatcher.SoundVolume));
		soundPrefab = Resources.Load<GameObject>(Data.Assets.soundPrefabPath);
	}

	public bool IsMuteSounds
	{
		get
		{
			return !contexts.meta.sounds.isSelected;
		}
	}

	public bool IsMuteMusic
	{
		get
		{
			return !contexts.meta.music.isSelected;
		}
	}

	public SoundEntity MusicEntity
	{
		get
		{
			return contexts.sound.soundMusicEntity;
		}
	}

	public void StopAllSounds()
	{
		StopMusic();
		StopSounds();
	}

	public void StopMusic()
	{
		foreach (var music in musics)
		{
			music.isSoundStop = true;
		}
	}

	public void StopSounds()
	{
		foreach (var sound in sounds)
		{
			sound.isSoundStop = true;
		}
	}

	public void SetVolumeSoundsCategory(SoundCategoryType type, float volume)
	{
		// Does nothing when no group entity exists for the category, and the same holds for the
		// mute, pause and stop methods below.
		var value = GetSoundsGroup(type);
		if (value != null)
		{
			value.ReplaceSoundVolume(volume);
		}
	}

	public void MuteSoundsCategory(SoundCategoryType type, bool isMute)
	{
		var group = GetSoundsGroup(type);
		if (group != null)
		{
			group.isSoundMuted = isMute;
		}
	}

	public void PauseSoundsCategory(SoundCategoryType type, bool isPause)
	{
		var group = GetSoundsGroup(type);
		if (group != null)
		{
			group.isSoundPause = isPause;
		}
	}

	public void StopSoundsCategory(SoundCategoryType type)
	{
		var group = GetSoundsGroup(type);
		if (group != null)
		{
			group.isSoundStop = true;
		}
	}

	public void PlayMusic(string musicKey)
	{
		// The context exposes a single music entity, and it is flagged to stop before the new key
		// is played.
		if (contexts.sound.isSoundMusic)
		{
			contexts.sound.soundMusicEntity.isSoundStop = true;
		}
		PlaySound(musicKey);
	}

	public void ChangeSoundVolume(SoundEntity sound, float newVolume, float duration)
	{
		// The loop breaks after the first match, so at most one existing changer for this sound is
		// destroyed. The new fade then replaces that earlier one instead of running alongside it.
		foreach (var volumeChanger in volumeChangers.GetEntities())
		{
			if (volumeChanger.soundTarget.value == sound)
			{
				volumeChanger.isDestroyed = true;
				break;
			}
		}

		if (sound == null)
		{
			throw new Exception("Sound is null!");
		}
		
		// The fade is a separate changer entity holding the target volume, with TimeRemaining
		// starting at the full duration. The target sound is not changed here.
		SoundEntity entity = contexts.sound.CreateEntity();
		entity.isSoundVolumeChanger = true;
		entity.AddSoundChangeVolumeDuration(duration);
		entity.AddTimeRemaining(duration);
		entity.AddSoundTarget(sound);
		entity.AddSoundVolume(newVolume);
	}

	public void PlaySoundUi(string soundKey, UiEntity uiEntity)
	{
		var soundEntity = PlaySound(soundKey);
		if (soundEntity != null)
		{
			soundEntity.AddUiHandler(uiEntity);
		}
	}

	public void PlaySoundAbility(string soundKey, AbilityEntity abilityHandler)
	{
		var soundEntity = PlaySound(soundKey);
		if (soundEntity != null)
		{
			soundEntity.AddAbilityHandler(abilityHandler);
			// Also sets Handler to the ability's handler, which puts the sound in the carSounds
			// group so StopSoundsCar for that car stops it.
			soundEntity.AddHandler(abilityHandler.handler.value);
		}
	}

	public SoundEntity PlaySoundCar(string soundKey, CarEntity carHandler, bool isStopHandlerPrevSounds = false)
	{
		if (isStopHandlerPrevSounds)
		{
			StopSoundsCar(carHandler);
		}
		var soundEntity = PlaySound(soundKey);
		if (soundEntity != null)
		{
			soundEntity.AddHandler(carHandler);
		}
		return soundEntity;
	}

	public void PlaySoundTutorialCharacter(float delay)
	{
		string key = string.Empty;
		int counter = prefsService.GetInt(TutorCharacterVoiceCounter, 0);
		switch (counter)
		{
			case 0:
				key = "character_tutorial_blabla_1";
				break;
			case 1:
				key = "character_tutorial_blabla_2";
				break;
			case 2:
				key = "character_tutorial_blabla_3";
				break;
		}
		counter++;
		prefsService.SetInt(TutorCharacterVoiceCounter, counter <= 2 ? counter : 0);
		var sound = PlaySound(key);
		if (sound != null)
		{
			sound.ReplaceSoundDelay(delay);
		}
	}

	public void PlayVoiceCops(bool isWoman)
	{
		string key = string.Empty;
		// Male and female voices keep separate counters, and each rotates the same way as the
		// tutorial lines.
		int counter = prefsService.GetInt(isWoman ? KWomanCopsVoicesCounter : KManCopsVoicesCounter, 0);
		switch (counter)
		{
			case 0:
				key = isWoman ? "character_police_radio_woman_1" : "character_police_radio_man_1";
				break;
			case 1:
				key = isWoman ? "character_police_radio_woman_2" : "character_police_radio_man_2";
				break;
			case 2:
				key = isWoman ? "character_police_radio_woman_3" : "character_police_radio_man_3";
				break;
		}
		counter++;
		prefsService.SetInt(isWoman ? KWomanCopsVoicesCounter : KManCopsVoicesCounter, counter <= 2 ? counter : 0);
		PlaySound(key);
	}

	public void StopSoundsCar(CarEntity carHandler)
	{
		foreach (var carSound in carSounds)
		{
			if (carSound.handler.value == carHandler)
			{
				carSound.isSoundStop = true;
			}
		}
	}

	public SoundEntity PlaySound(string soundKey)
	{
		// An unknown key returns null without creating an entity, which is why callers check the
		// result before adding components.
		SoundPath data = Data.SoundsData.GetSoundPathByKey(soundKey);
		if (data == null)
		{
			return null;
		}
		return PlaySound(data.path, data.soundSettings.volume, data.soundSettings.isLooping, data.soundSettings.categoryType, data.soundSettings.delay, data.soundSettings.pitch);
	}

	public void PlaySoundWithDelay(string soundKey, float delay)
	{
		var soundEntity = PlaySound(soundKey);
		if (soundEntity != null)
		{
			soundEntity.ReplaceSoundDelay(delay);
		}
	}

	public SoundEntity PlaySound(string audioClipPath, float volume, bool isLooping, SoundCategoryType soundCategoryType, float delay = 0f, float pitch = 1f)
	{
		SoundEntity entity = contexts.sound.CreateEntity();
		SoundEntity soundsGroup = GetSoundsGroup(soundCategoryType);
		entity.AddAsset(audioClipPath);
		// Music gets the SoundMusic flag and every other category gets the Sound flag. This flag
		// decides whether StopMusic or StopSounds reaches the entity.
		if (soundCategoryType == SoundCategoryType.Music)
		{
			entity.isSoundMusic = true;
		}
		else
		{
			entity.isSound = true;
		}
		entity.isSoundLooping = isLooping;
		entity.AddSoundVolume(volume);
		entity.AddSoundPitch(pitch);
		entity.AddSoundCategory(soundCategoryType);
		entity.AddSoundDelay(delay);
		if (soundsGroup != null)
		{
			entity.AddSoundTargetGroup(soundsGroup);
		}
		return entity;
	}

	public void CreateSoundView(Entitas.IContext context, IViewableEntity entity)
	{
		// Clips load from Resources under "Audio/" plus the asset name. A missing clip is only
		// logged, and the view still receives a null clip.
		string path = string.Format("{0}{1}", "Audio/", ((IAssetEntity)entity).asset.name);
		AudioClip audioClip = Resources.Load<AudioClip>(path);
		if (audioClip == null)
		{
			CustomDebug.LogFormat("Missing audio clip at the path {0}", path);
		}
		GameObject soundView = PoolManager.Instance.PoolForObject(soundPrefab).Pop(null);
		AudioSource audioSource = soundView.GetComponent<AudioSource>();
		audioSource.clip = audioClip;
		var view = soundView.GetComponent<IView>();
		if (view != null)
		{
			view.InitializeView(context, entity);
		}
		((IAssetLoadedEntity)entity).isAssetLoaded = true;
		soundView.transform.SetParent(SingletonMonoBehaviour<GameController>.Instance.Game);
	}

	public void DestroySoundView(SoundEntity entity)
	{
		if (entity.hasView)
		{
			var soundObject = entity.view.value.Transform.gameObject;
			AudioSource player = soundObject.GetComponent<AudioSource>();
			// AudioSource settings are reset before the object goes back to the pool, so the next
			// sound popped from it starts with default mute, loop, volume and pitch.
			player.mute = false;
			player.bypassEffects = false;
			player.loop = false;
			player.playOnAwake = false;
			player.volume = 1.0f;
			player.pitch = 1.0f;
			entity.view.value.Transform.gameObject.Unlink();
			PoolManager.Instance.PoolForObject(soundPrefab).Push(soundObject);
		}
		// The entity is destroyed whether or not it had a view.
		entity.Destroy();
	}

	private SoundEntity GetSoundsGroup(SoundCategoryType type)
	{
		foreach (var group in soundGroups)
		{
			if (group.soundCategory.value == type)
			{
				return group;
			}
		}
		return null;
	}

}

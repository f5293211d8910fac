/*
 * Repeats a turbo exhaust shot while playing. Each loop spawns one flame effect entity under the
 * speed emitter and plays the turbo sound, then flags that flame destroyed. Stop and Destroy end
 * the loop and clear any live flame.
 */
using DG.Tweening;
using UnityEngine;

public class ExhaustPipeShot : ICarAnimation
{
	private const float ShotTime = 0.25f;
	private const float ShotInterval = 0.8f;

	private readonly CarContext carContext;
	private readonly Transform speedEmitter;
	private readonly CarEntity carEntity;

	private Sequence shotsSequence;
	private CarEntity flameVfx;

	public ExhaustPipeShot(Transform speedEmitter, CarEntity carEntity)
	{
		carContext = Contexts.sharedInstance.car;
		this.speedEmitter = speedEmitter;
		this.carEntity = carEntity;
	}

	public void Play()
	{
		shotsSequence = DOTween.Sequence();
		shotsSequence.InsertCallback(0f, Shot);
		shotsSequence.InsertCallback(ShotTime, DestroyFlame);
		// This empty callback at 0.8 s stretches the sequence to ShotInterval. With endless loops
		// a shot fires every 0.8 s, and each flame lasts the first 0.25 s of it.
		shotsSequence.InsertCallback(ShotInterval, delegate {});
		shotsSequence.SetLoops(-1);
	}

	public void Stop()
	{
		if (shotsSequence != null)
		{
			shotsSequence.Kill();
			shotsSequence = null;
		}

		DestroyFlame();
	}

	public void Destroy()
	{
		Stop();
	}

	private void Shot()
	{
		// Keeps at most one flame entity alive at a time.
		DestroyFlame();

		flameVfx = carContext.CreateEntity();
		flameVfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.TurboFlame]);
		flameVfx.AddParent(speedEmitter, false);

		Services.sharedInstance.SoundService.PlaySoundCar("car_start_turbo", carEntity, false);
	}

	private void DestroyFlame()
	{
		if (flameVfx == null)
		{
			return;
		}

		flameVfx.isDestroyed = true;
		flameVfx = null;
	}
}

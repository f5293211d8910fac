/*
 * Plays a wheel-slip effect on a car. Play spawns a start-smoke entity per smoke position, spins
 * every child of the given wheel parents, and shortens the back spring while the spin runs. A
 * manually updated sequence keeps the smoke entities on their positions. Stop turns off
 * start-smoke emission, spawns burst-smoke entities that join that position update, and schedules
 * their emission off and then the destruction of all smoke. Stop and Destroy end the spin and
 * restore the spring distance.
 */
using System.Collections.Generic;

using DG.Tweening;

using UnityEngine;


public class SlipWheels : ICarAnimation
{
    private const string PathWheelsSmokeVfxStartPrefab = "VFX/Cars/WheelsSmoke/VFX_Cars_WheelsSmoke_smoke_start";
    private const string PathWheelsSmokeVfxBurstPrefab = "VFX/Cars/WheelsSmoke/VFX_Cars_WheelsSmoke_smoke_burst";

    private const float TimeWheelRotation = 0.3f;
    /// <summary>
    /// Spring distance factor during the slip: a start distance of 1.0 becomes 0.8.
    /// </summary>
    private const float PercentDropSpring = 0.8f;


    private readonly CarContext carContext;
    private readonly List<Transform> positionsVfxSmoke;
    private readonly List<Transform> transformRotationWheels;
    private readonly SpringJoint2D backSpring;
    private readonly CarEntity carEntity;
    
    /// <summary>
    /// Non-null only between Play and CleaningFields, and used as the flag that smoke is alive.
    /// </summary>
    private List<CarEntity> listSmokeStartVfx;
    private List<CarEntity> listSmokeBurstVfx;
    private Sequence updateSequence;
    private Sequence rotationWheelsSequence;
    private Sequence smokeVfxSequence;
    private Sequence destroySmokeVfxSequence;
    /// <summary>
    /// Captured in Play and written back by Stop and Destroy.
    /// </summary>
    private float startDistanceSpring;



    public SlipWheels(List<Transform> positionsVfxSmoke, 
        List<Transform> parentTransformRotationWheels, 
        SpringJoint2D backSpring,
        CarEntity carEntity)
    {
        carContext = Contexts.sharedInstance.car;
        this.positionsVfxSmoke = positionsVfxSmoke;
        // Only the direct children of each parent are rotated, not the parents themselves.
        transformRotationWheels = new List<Transform>();
        foreach (Transform parent in parentTransformRotationWheels)
        {
            foreach (Transform child in parent)
            {
                transformRotationWheels.Add(child);
            }
        }

        this.backSpring = backSpring;
        this.carEntity = carEntity;
    }


    public void Play()
    {
        // A new Play while earlier smoke is alive kills the pending burst and destroy sequences
        // without their callbacks, then destroys the old smoke entities.
        if (listSmokeStartVfx != null)
        {
            smokeVfxSequence.Kill(false);
            destroySmokeVfxSequence.Kill(false);
            CleaningFields();
        }

        listSmokeStartVfx = new List<CarEntity>();
        for (int indexSmokePos = 0; indexSmokePos < positionsVfxSmoke.Count; indexSmokePos++)
        {
            CarEntity smokeVfx = carContext.CreateEntity();
            smokeVfx.AddAsset(PathWheelsSmokeVfxStartPrefab);
            listSmokeStartVfx.Add(smokeVfx);
        }
        
        // With manual update, this sequence advances only through DOTween.ManualUpdate. The
        // callback at float.MaxValue keeps it from ever ending, so OnUpdate keeps firing.
        updateSequence = DOTween.Sequence().SetUpdate(UpdateType.Manual);
        updateSequence.InsertCallback(float.MaxValue, delegate{});
        updateSequence.SetLoops(-1);
        updateSequence.OnUpdate(delegate
        {
            // Smoke entity i follows position i, so both lists must keep the same order and count.
            for (int indexVfx = 0; indexVfx < listSmokeStartVfx.Count; indexVfx++)
            {
                listSmokeStartVfx[indexVfx].ReplacePosition(positionsVfxSmoke[indexVfx].position);
            }
        });

        rotationWheelsSequence = DOTween.Sequence();
        for (int i = 0; i < transformRotationWheels.Count; i++)
        {
            // Joined tweens run in parallel: each wheel turns a full -360 degrees around z every
            // 0.3 s at constant speed, looping forever.
            rotationWheelsSequence.Join(transformRotationWheels[i]
                .DORotate(new Vector3(0.0f, 0.0f, -360.0f), TimeWheelRotation, RotateMode.FastBeyond360)
                .SetEase(Ease.Linear));
        }
        rotationWheelsSequence.SetLoops(-1);

        startDistanceSpring = backSpring.distance;
        var newDistance = startDistanceSpring * PercentDropSpring;
        // The shortened distance is written on every update of the spin, so it holds for as long
        // as the spin runs.
        rotationWheelsSequence.OnUpdate(delegate
        {
            backSpring.distance = newDistance;
        });

        Services.sharedInstance.SoundService.PlaySoundCar("car_start_smoking", carEntity, false);
    }

    public void Stop()
    {
        if (listSmokeStartVfx != null)
        {
            listSmokeBurstVfx = new List<CarEntity>();
            smokeVfxSequence = DOTween.Sequence();
            
            for (int indexVfx = 0; indexVfx < listSmokeStartVfx.Count; indexVfx++)
            {
                // Expects the spawned view's first child to hold the particle systems as its own
                // children.
                Transform startVfxTransform = listSmokeStartVfx[indexVfx].view.value.Transform.GetChild(0).transform;
                EmissionActive(startVfxTransform, false);
                
                CarEntity smokeVfx = carContext.CreateEntity();
                smokeVfx.AddAsset(PathWheelsSmokeVfxBurstPrefab);
                listSmokeBurstVfx.Add(smokeVfx);

                // The loop index is copied so each closure keeps its own position index.
                int indexCopy = indexVfx;
                // Wraps the current update callback so earlier position updates keep running with
                // this burst entity added; after N smoke points the chain has N layers.
                TweenCallback previousUpdate = updateSequence.onUpdate;
                updateSequence.OnUpdate(delegate
                {
                    previousUpdate?.Invoke();
                    smokeVfx.ReplacePosition(positionsVfxSmoke[indexCopy].position);
                });
                
                // Each burst gets its own callback at the same 1 s mark that stops its emission,
                // after which the sequence completes.
                smokeVfxSequence.InsertCallback(1.0f, BurstVariantExtinguish);
                
                void BurstVariantExtinguish()
                {
                    Transform burstVfxTransform = smokeVfx.view.value.Transform.GetChild(0).transform;
                    EmissionActive(burstVfxTransform, false);
                }

            }

            // Smoke entities are destroyed 2 s after burst emission stops, so the teardown ends
            // about 3 s after Stop.
            smokeVfxSequence.OnComplete(delegate
            {
                destroySmokeVfxSequence = DOTween.Sequence();
                destroySmokeVfxSequence.InsertCallback(2.0f,
                    delegate { CleaningFields(); });
            });
        }

        if (rotationWheelsSequence != null)
        {
            rotationWheelsSequence.Kill();
            rotationWheelsSequence = null;
        }

        backSpring.distance = startDistanceSpring;
    }

    public void Destroy()
    {
        if (listSmokeStartVfx != null)
        {
            smokeVfxSequence.Kill(false);
            destroySmokeVfxSequence.Kill(false);
            CleaningFields();
        }

        if (rotationWheelsSequence != null)
        {
            rotationWheelsSequence.Kill();
            rotationWheelsSequence = null;
        }

        backSpring.distance = startDistanceSpring;
    }


    /// <summary>
    /// Sets emission on every direct child of transform, each of which is expected to carry a
    /// ParticleSystem.
    /// </summary>
    private void EmissionActive(Transform transform, bool isActive)
    {
        foreach (Transform particleObjectTranform in transform)
        {
            var particleObjMod = particleObjectTranform.GetComponent<ParticleSystem>().emission;
            particleObjMod.enabled = isActive;
        }
    }

    /// <summary>
    /// Kills the position updater, marks every start and burst smoke entity destroyed, and clears
    /// all smoke fields so the next Play starts fresh.
    /// </summary>
    private void CleaningFields()
    {
        updateSequence.Kill(false);
        updateSequence = null;

        if (listSmokeStartVfx != null)
        {
            for (int numberVfx = 0; numberVfx < listSmokeStartVfx.Count; numberVfx++)
            {
                listSmokeStartVfx[numberVfx].isDestroyed = true;
            }

            listSmokeStartVfx = null;
        }

        if (listSmokeBurstVfx != null)
        {
            for (int numberVfx = 0; numberVfx < listSmokeBurstVfx.Count; numberVfx++)
            {
                listSmokeBurstVfx[numberVfx].isDestroyed = true;
            }

            listSmokeBurstVfx = null;
        }

        smokeVfxSequence = null;
        destroySmokeVfxSequence = null;
    }
}

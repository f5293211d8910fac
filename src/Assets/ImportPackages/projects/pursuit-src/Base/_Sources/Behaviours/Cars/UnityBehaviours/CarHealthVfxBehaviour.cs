/*
 * Shows a car-fire effect whose stage depends on the car's health ratio, and swaps pooled effect
 * objects only when the stage changes. The constructor fills a sorted table of ratio thresholds.
 * OnCarHealth walks that table from the lowest threshold and picks the first one the ratio does
 * not exceed. CreateListeners resets the stage, subscribes to the car's health and applies the
 * current health at once; DestroyListeners unsubscribes and returns any effect to the pool.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public sealed class CarHealthVfxBehaviour : SerializedMonoBehaviour, IEventListener, ICarHealthListener
{
    #region Consts
    private const string VfxSubpath = "VFX/Cars/VFX_Cars_Common_carfire_stage";
    #endregion
    
    #region Private fields
    /// <summary>
    /// Keys are upper bounds on amount/max, iterated in ascending order, so the first bound that
    /// fits is the tightest one.
    /// </summary>
    private readonly SortedDictionary<float, string> vfxPathsByTopRatio;

    [SerializeField, Required]
    private Transform vfxRoot;

    private CarEntity car;

    /// <summary>
    /// Position of the active threshold in the sorted table, or -1 when no effect is shown.
    /// </summary>
    private int vfxIdx;

    private GameObject vfx;
    #endregion

    #region Constructor

    public CarHealthVfxBehaviour()
    {
        vfxPathsByTopRatio = new SortedDictionary<float, string>();
        vfxPathsByTopRatio.Add(0.2f, string.Format("{0}{1}3", Constants.Path.Prefabs, VfxSubpath));
        vfxPathsByTopRatio.Add(0.4f, string.Format("{0}{1}2", Constants.Path.Prefabs, VfxSubpath));
        vfxPathsByTopRatio.Add(0.6f, string.Format("{0}{1}1", Constants.Path.Prefabs, VfxSubpath));
    }

    #endregion

    #region IEventListener implementation

    public void CreateListeners(IEntity entity)
    {
        vfxIdx = -1;

        car = (CarEntity) entity;
        car.AddCarHealthListener(this);
        if (car.hasCarHealth)
            OnCarHealth(car, car.carHealth.amount, car.carHealth.max);
    }

    public void DestroyListeners()
    {
        car.RemoveCarHealthListener(this, true);
        car = null;

        if (vfx != null)
        {
            ObjectPoolHelper.ReturnToPool(vfx);
            vfx = null;
        }
    }

    #endregion

    #region ICarHealthListener implementation

    public void OnCarHealth(CarEntity entity, float amount, float max)
    {
        var newIdx = -1;
        var idx = 0;
        string vfxPath = null;
        foreach (var pair in vfxPathsByTopRatio)
        {
            // Example: 30 of 100 health gives 0.3, which fails 0.2 but passes 0.4, so index 1 and
            // the second path are chosen. Above 0.6 nothing matches, which leaves -1 and no
            // effect.
            if (amount / max <= pair.Key)
            {
                newIdx = idx;
                vfxPath = pair.Value;
                break;
            }
            idx++;
        }

        // Staying in the same band keeps the existing object, so repeated damage within one band
        // doesn't respawn the effect.
        if (newIdx != vfxIdx)
        {
            if (vfx != null)
            {
                ObjectPoolHelper.ReturnToPool(vfx);
                vfx = null;
            }

            vfxIdx = newIdx;
            if (vfxIdx >= 0)
            {
                vfx = AssetPaths.CreatePooledGameObject(vfxPath, vfxRoot);
            }
        }
    }

    #endregion
}

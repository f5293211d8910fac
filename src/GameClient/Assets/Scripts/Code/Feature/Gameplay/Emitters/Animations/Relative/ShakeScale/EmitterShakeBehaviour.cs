/*
 * Shakes the scale of each configured sprite transform when the bound emitter entity raises its
 * shake event, using the event's duration and the serialized strength. One tweener slot is kept
 * per sprite, so a new shake replaces the previous one on the same transform.
 */
using Entitas;

using System.Collections.Generic;

using DG.Tweening;

using UnityEngine;


public sealed class EmitterShakeBehaviour : MonoBehaviour, IEventListener, IEmitterShakeListener
{
    [SerializeField] private float shakeStrength = 0;
    [SerializeField] private Transform[] spriteTransforms = null;

    private EmitterEntity emitterEntity;
    private List<Tweener> shakeTweeners;


    public void CreateListeners(IEntity entity)
    {
        emitterEntity = (EmitterEntity)entity;
        emitterEntity.AddEmitterShakeListener(this);
        shakeTweeners = new List<Tweener>(spriteTransforms.Length);
    }

    public void DestroyListeners()
    {
        emitterEntity.RemoveEmitterShakeListener(this);
    }

    public void OnEmitterShake(EmitterEntity entity, float duration)
    {
        // A zero duration is ignored and leaves any running shake alone.
        if (Mathf.Approximately(duration, 0f))
            return;

        for (int i = 0, count = spriteTransforms.Length; i < count; i++)
        {
            if (i < shakeTweeners.Count)
            {
                // Kill(true) completes the running shake first, so the new shake starts from that
                // shake's end scale instead of a mid-shake value.
                shakeTweeners[i]?.Kill(true);
                shakeTweeners[i] = spriteTransforms[i].DOShakeScale(duration, shakeStrength);
            }
            else
            {
                // The slot list grows on first use, up to one entry per sprite.
                shakeTweeners.Add(spriteTransforms[i].DOShakeScale(duration, shakeStrength));
            }
        }
    }
}

/*
 * Simulates a running engine by pulsing a 2D constant force on the car body. Play loops a short
 * cycle that zeroes the force's y and switches its x between the min and max values. A second
 * looping timeline pauses that cycle and disables the force at each key time, for the paired
 * number of seconds. Stop and Destroy disable the force and kill all three sequences.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;


public class WorkEngine : ICarAnimation
{
    private const float TimeOnForce = 0.07f;
    private const float TimeOffForce = 0.14f;
    
    private readonly ConstantForce2D body;
    private readonly Vector2 minMaxForce;
    /// <summary>
    /// Maps a time in the looping timeline to how many seconds the engine pauses there.
    /// </summary>
    private readonly Dictionary<float, float> timeline;

    private Sequence workEngineSequence;
    private Sequence timelineSequence;
    private Sequence pauseSequence;


    public WorkEngine(ConstantForce2D bodyRoot, Vector2 minMax, Dictionary<float, float> timeline)
    {
        body = bodyRoot;
        minMaxForce = minMax;
        this.timeline = timeline;
    }


    public void Play()
    {
        body.enabled = true;
        // bodyForce is a local copy captured by both callbacks, and each callback writes its
        // changed x back to the component.
        Vector2 bodyForce = body.force;
        bodyForce.y = 0.0f;

        workEngineSequence = DOTween.Sequence();
        // The cycle lasts 0.21 s: x becomes minMaxForce.x at 0.07 s and minMaxForce.y at 0.21 s,
        // so after the first loop the max force holds for 0.07 s and the min for 0.14 s.
        workEngineSequence.InsertCallback(TimeOnForce, delegate
        {
            bodyForce.x = minMaxForce.x;
            body.force = bodyForce;
        });
        workEngineSequence.InsertCallback(TimeOffForce + TimeOnForce, delegate
        {
            bodyForce.x = minMaxForce.y;
            body.force = bodyForce;
        }); 
        workEngineSequence.SetLoops(-1);

        timelineSequence = DOTween.Sequence();
        // With a timeline of {1.0: 0.5}, every second the force is turned off and the cycle frozen
        // for 0.5 s; the timeline loops with a length equal to its largest key.
        foreach (KeyValuePair<float, float> time in timeline)
        {
            timelineSequence.InsertCallback(time.Key, delegate
            {
                body.enabled = false;
                workEngineSequence.Pause();
                
                // Only the latest pause is kept in the field, and that is the one Stop kills.
                pauseSequence = DOTween.Sequence();
                pauseSequence.InsertCallback(time.Value, delegate
                {
                    body.enabled = true;
                    workEngineSequence.Play();
                });
                pauseSequence.OnComplete(delegate
                {
                    pauseSequence = null;
                });
            });
        }

        timelineSequence.SetLoops(-1);
    }

    public void Stop()
    {
        body.enabled = false;
        
        if (pauseSequence != null)
        {
            // Kill(false) skips completion callbacks, so a pending resume does not re-enable the
            // body.
            pauseSequence.Kill(false);
            pauseSequence = null;
        }

        if (timelineSequence != null)
        {
            timelineSequence.Kill(false);
            timelineSequence = null;
        }

        if (workEngineSequence != null)
        {
            workEngineSequence.Kill(false);
            workEngineSequence = null;
        }
    }

    public void Destroy()
    {
        Stop();
    }
}

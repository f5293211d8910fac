/*
 * Each frame, samples the curve of every scenario entity that has a curve and a time remaining,
 * and passes each sampled value to a GameTimeScaler.
 */
using Entitas;
using UnityEngine;

public sealed class TimeScaleSystem : IExecuteSystem
{
    readonly IGroup<ScenarioEntity> curvedTimeScales;
    readonly GameTimeScaler gameTimeScaler;
    readonly ITimeService timeService;

    public TimeScaleSystem(Contexts contexts, Services services)
    {
        curvedTimeScales = contexts.scenario.GetGroup(ScenarioMatcher.AllOf(ScenarioMatcher.Curve,
            ScenarioMatcher.TimeRemaining));
        gameTimeScaler = new GameTimeScaler(contexts, services);
        timeService = services.TimeService;
    }

    public void Execute()
    {
        float deltaTime = timeService.DeltaTime();
        foreach (ScenarioEntity timedScenario in curvedTimeScales)
        {
            AnimationCurve curve = timedScenario.curve.value;
            // The curve needs at least one key, and the last key's time is taken as the curve's
            // end. Example: with an end of 2.0 and 0.5 remaining, the curve is evaluated at 1.5,
            // and it reaches the end as the remaining time hits zero.
            float keyframeTime = curve.keys[curve.length - 1].time;
            float newTimeScale = curve.Evaluate(keyframeTime - timedScenario.timeRemaining.value);
            gameTimeScaler.Execute(newTimeScale);
        }
    }
}

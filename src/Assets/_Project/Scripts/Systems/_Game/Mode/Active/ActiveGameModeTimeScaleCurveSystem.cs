/*
 * Drives the active mode's TimeScale from its AnimationCurve, advancing CurveTime by unscaled
 * delta so progress ignores the scale being set. The first frame evaluates at 0; past the last key
 * it drops Curve and CurveTime and resets TimeScale to 1.
 */
using Entitas;
using UnityEngine;

public sealed class ActiveGameModeTimeScaleCurveSystem : IExecuteSystem {

    private readonly IGroup<GameEntity> timeScaledModes;
    private readonly ITimeService timeService;

    public ActiveGameModeTimeScaleCurveSystem(Contexts contexts, Services services) {
        timeScaledModes = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.ActiveGameMode, GameMatcher.Curve));
        timeService = services.TimeService;
    }

    public void Execute() {
        GameEntity modeState = timeScaledModes.GetSingleEntity();
        if(modeState == null) {
            return;
        }

        float curveTime = !modeState.hasCurveTime ? 0 : modeState.curveTime.value + timeService.UnscaledDeltaTime();
        AnimationCurve curve = modeState.curve.value;
        // Example: last key at 2, CurveTime 1.95 plus delta 0.1 gives 2.05, which ends the curve;
        // the curve needs at least one key.
        if(curveTime > curve.keys[curve.length - 1].time) {
            modeState.RemoveCurve();
            if(modeState.hasCurveTime) {
                modeState.RemoveCurveTime();
            }
            modeState.ReplaceTimeScale(1);
        } else {
            modeState.ReplaceCurveTime(curveTime);
            modeState.ReplaceTimeScale(curve.Evaluate(curveTime));
        }
    }
}

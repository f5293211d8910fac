/*
 * Callback OnTimeRemaining, giving an AnalyticsEntity and a float value.
 */
using UnityEngine;

public interface IAnalyticsTimeRemainingListener {
    void OnTimeRemaining(AnalyticsEntity entity, float value);
}

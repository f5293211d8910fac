/*
 * Callback OnTimeRemainingRemoved, which takes only the AnalyticsEntity.
 */
using UnityEngine;

public interface IAnalyticsTimeRemainingRemovedListener {
    void OnTimeRemainingRemoved(AnalyticsEntity entity);
}

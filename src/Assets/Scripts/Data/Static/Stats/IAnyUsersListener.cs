/*
 * Callback contract that receives a StatsEntity and an int value.
 */
using UnityEngine;

public interface IAnyUsersListener {
    void OnAnyUsers(StatsEntity entity, int value);
}

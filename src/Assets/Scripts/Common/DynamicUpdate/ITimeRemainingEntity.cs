/*
 * Entitas-style accessors to test, add, replace or remove a float time-remaining component.
 */
using UnityEngine;

public interface ITimeRemainingEntity {
    TimeRemainingComponent timeRemaining { get; }
	bool hasTimeRemaining { get; }
    void AddTimeRemaining(float newValue);
	void ReplaceTimeRemaining(float newValue);
	void RemoveTimeRemaining();
}

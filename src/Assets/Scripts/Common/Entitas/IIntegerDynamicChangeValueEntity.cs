/*
 * Entity contract for a component storing an integer start value with elapsed and total times. Add
 * and replace take all three values at once, so a caller that changes only the elapsed time still
 * passes the other two.
 */
using UnityEngine;

public interface IIntegerDynamicChangeValueEntity {
    IntegerDynamicChangeValueComponent integerDynamicChangeValue { get; }
    bool hasIntegerDynamicChangeValue { get; }
    void AddIntegerDynamicChangeValue(int newStartValue, float newElapsedTime, float newTotalTime);
    void ReplaceIntegerDynamicChangeValue(int newStartValue, float newElapsedTime, float newTotalTime);
    void RemoveIntegerDynamicChangeValue();
}

using UnityEngine;

/// <summary>
/// Callback OnAnyActualInteger, giving a MetaEntity and an int value.
/// </summary>
public interface IMetaAnyActualIntegerListener {
    void OnAnyActualInteger(MetaEntity entity, int value);
}

using UnityEngine;

/// <summary>
/// Callback OnInteger, giving a MetaEntity and an int value.
/// </summary>
public interface IMetaIntegerListener {
    void OnInteger(MetaEntity entity, int value);
}

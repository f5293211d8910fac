using UnityEngine;

/// <summary>
/// Callback OnAnyInteger, giving a MetaEntity and an int value.
/// </summary>
public interface IMetaAnyIntegerListener {
    void OnAnyInteger(MetaEntity entity, int value);
}

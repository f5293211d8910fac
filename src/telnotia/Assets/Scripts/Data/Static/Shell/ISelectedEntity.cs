using UnityEngine;

/// <summary>
/// Settable isSelected flag for entity types that implement it.
/// </summary>
public interface ISelectedEntity {
    bool isSelected { get; set; }
}

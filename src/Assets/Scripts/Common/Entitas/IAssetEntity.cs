/*
 * Entity contract for an asset component holding one string name, with add, replace and remove.
 */
using UnityEngine;

public interface IAssetEntity {
    AssetComponent asset { get; }
    bool hasAsset { get; }
    void AddAsset(string newName);
    void ReplaceAsset(string newName);
    void RemoveAsset();
}

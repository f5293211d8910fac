/*
 * Flag-only entity contract that exposes isAssetLoaded as a settable boolean.
 */
using UnityEngine;

public interface IAssetLoadedEntity {
    bool isAssetLoaded { get; set; }
}

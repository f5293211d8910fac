/*
 * Places chest VFX under per-type anchor points. On link, a UI listener entity hears every
 * VfxChestType change, and a changed entity whose chest handler is this chest is reparented to the
 * mapped root.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public class VfxChestBehaviour : SerializedMonoBehaviour, IEventListener, IAnyVfxChestTypeListener {
    [SerializeField]
    Dictionary<VfxChestType, Transform> chestVfxRoot;

    MetaEntity chestEntity;
    UiEntity vfxChestListener;

    public void CreateListeners(IEntity entity) {
        this.chestEntity = (MetaEntity) entity;
        vfxChestListener = Contexts.sharedInstance.ui.CreateEntity();
        vfxChestListener.AddAnyVfxChestTypeListener(this);
    }

    public void DestroyListeners() {
        vfxChestListener.Destroy();
    }

    public void OnAnyVfxChestType(UiEntity entity, VfxChestType value) {
        // Types without a mapped root are skipped.
        if (chestEntity != entity.chestHandler.value || !chestVfxRoot.ContainsKey(value)) {
            return;
        }

        entity.AddParent(chestVfxRoot[value], false);
    }
}

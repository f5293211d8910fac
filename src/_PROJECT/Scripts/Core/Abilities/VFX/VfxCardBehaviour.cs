/*
 * Places card VFX under per-type anchor points. On link, a UI listener entity hears every
 * VfxCardType change, and a changed entity whose card handler is this card is reparented to the
 * mapped root.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public class VfxCardBehaviour : SerializedMonoBehaviour, IEventListener, IAnyVfxCardTypeListener {
    [SerializeField]
    Dictionary<VfxCardType, Transform> cardVfxRoot;

    CardEntity cardEntity;
    UiEntity vfxCardListener;

    public void CreateListeners(IEntity entity) {
        this.cardEntity = (CardEntity) entity;
        vfxCardListener = Contexts.sharedInstance.ui.CreateEntity();
        vfxCardListener.AddAnyVfxCardTypeListener(this);
    }

    public void DestroyListeners() {
        vfxCardListener.Destroy();
    }

    public void OnAnyVfxCardType(UiEntity entity, VfxCardType value) {
        // Types with no mapped root are ignored.
        if (cardEntity != entity.cardHandler.handler || !cardVfxRoot.ContainsKey(value)) {
            return;
        }

        entity.AddParent(cardVfxRoot[value], false);
    }
}

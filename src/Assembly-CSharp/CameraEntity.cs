/// <summary>
/// Holds a camera's state as Entitas components in numbered slots 0 to 21 and gives each slot typed
/// accessors. Data slots share one pattern. CreateComponent obtains an instance for that slot, the
/// new values are written into it, and then AddComponent or ReplaceComponent installs it;
/// RemoveComponent clears the slot. Flag slots such as blur, destroyed or main carry no values and
/// appear as bool properties that add or remove a component. Listener slots hold a list of
/// callbacks: the single-value Add and Remove overloads edit that list in place and then reinstall
/// it through Replace, so every change passes through the entity's replace path.
/// </summary>
public sealed class CameraEntity : Entitas.Entity, IDestroyableEntity, IParentableEntity, IPositionableEntity, IViewableEntity, IAssetEntity, IAssetLoadedEntity, IBlurEntity, IDestroyedEntity, IParentEntity, IPoolViewEntity, IPositionEntity, IRelativePositionEntity, IViewEntity {

    /// <summary>
    /// Each of these is shared by every CameraEntity. When a flag slot's pool is empty, that flag's
    /// setter installs this instance instead of creating a new one.
    /// </summary>
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();
    static readonly BlurComponent blurComponent = new BlurComponent();
    static readonly CameraMovingComponent cameraMovingComponent = new CameraMovingComponent();
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();
    static readonly MainComponent mainComponent = new MainComponent();
    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();
    static readonly PostEffectComponent postEffectComponent = new PostEffectComponent();
    static readonly SpeedVfxComponent speedVfxComponent = new SpeedVfxComponent();

    // Component: 0
    public AssetComponent asset { get { return (AssetComponent)GetComponent(0); } }

    /// <summary>
    /// This only tests slot 0. If it is false, reading asset asks GetComponent for an empty slot,
    /// which Entitas rejects with an exception, so check this first.
    /// </summary>
    public bool hasAsset { get { return HasComponent(0); } }

    public void AddAsset(System.String newName) {
        var index = 0;
        // CreateComponent may hand back a pooled AssetComponent that another entity used before.
        // Writing name here is what overwrites the value left by the previous owner.
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        // AddComponent expects slot 0 to be empty. Use ReplaceAsset when the entity may already
        // have an asset.
        AddComponent(index, component);
    }

    public void ReplaceAsset(System.String newName) {
        var index = 0;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        // ReplaceComponent works whether or not slot 0 is filled. It adds the component when the
        // slot is empty; otherwise it swaps in the new instance and returns the previous one to
        // the pool.
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        // Slot 0 must already be filled when this is called.
        RemoveComponent(0);
    }

    // Component: 1
    public bool isAssetLoaded {
        // The flag is just whether slot 1 holds a component; no true or false value is stored
        // anywhere.
        get { return HasComponent(1); }
        set {
            // This comparison makes repeated sets harmless. Without it, setting true twice would
            // call AddComponent on a filled slot, and setting false twice would call
            // RemoveComponent on an empty one.
            if (value != isAssetLoaded) {
                var index = 1;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A previously removed instance is popped when the pool has one; otherwise the
                    // shared static instance is used. Once removed, the instance goes back to the
                    // pool, so the next true set picks it up again.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : assetLoadedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    // Component: 2
    public bool isBlur {
        get { return HasComponent(2); }
        set {
            // This is the same guarded toggle as isAssetLoaded, applied to slot 2.
            if (value != isBlur) {
                var index = 2;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blurComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Component: 3
    public CameraBlurListenerComponent cameraBlurListener { get { return (CameraBlurListenerComponent)GetComponent(3); } }

    public bool hasCameraBlurListener { get { return HasComponent(3); } }

    /// <summary>
    /// The caller's list is stored as given and is not copied. Later calls to the single-listener
    /// Add and Remove overloads therefore edit that same list object.
    /// </summary>
    public void AddCameraBlurListener(System.Collections.Generic.List<ICameraBlurListener> newValue) {
        var index = 3;
        var component = (CameraBlurListenerComponent)CreateComponent(index, typeof(CameraBlurListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCameraBlurListener(System.Collections.Generic.List<ICameraBlurListener> newValue) {
        var index = 3;
        var component = (CameraBlurListenerComponent)CreateComponent(index, typeof(CameraBlurListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraBlurListener() {
        RemoveComponent(3);
    }

    /// <summary>
    /// The existing list is reused when slot 3 is filled; otherwise a fresh list is made. For
    /// example, with no component, adding A builds [A] and Replace fills the slot. Adding B later
    /// mutates the same list to [A, B], and Replace installs a new component that points at it.
    /// </summary>
    public void AddCameraBlurListener(ICameraBlurListener value) {
        var list = hasCameraBlurListener ? cameraBlurListener.value : new System.Collections.Generic.List<ICameraBlurListener>();
        // List.Add does not check for duplicates, so adding the same listener twice makes it
        // appear twice.
        list.Add(value);
        ReplaceCameraBlurListener(list);
    }

    /// <summary>
    /// Slot 3 must be filled, because cameraBlurListener is read unconditionally. For example,
    /// removing A from [A] leaves a count of 0, so the component is removed. With
    /// removeComponentWhenEmpty set to false, the empty list is reinstalled instead.
    /// </summary>
    public void RemoveCameraBlurListener(ICameraBlurListener value, bool removeComponentWhenEmpty = true) {
        var list = cameraBlurListener.value;
        // List.Remove drops only the first matching entry and does nothing if the listener is
        // absent. The list is still reinstalled, or the component is removed if the list is empty.
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCameraBlurListener();
        } else {
            ReplaceCameraBlurListener(list);
        }
    }

    // Component: 4
    public CameraBlurRemovedListenerComponent cameraBlurRemovedListener { get { return (CameraBlurRemovedListenerComponent)GetComponent(4); } }

    public bool hasCameraBlurRemovedListener { get { return HasComponent(4); } }

    /// <summary>
    /// Slot 4 works like slot 3 but holds ICameraBlurRemovedListener entries, kept in a separate
    /// list.
    /// </summary>
    public void AddCameraBlurRemovedListener(System.Collections.Generic.List<ICameraBlurRemovedListener> newValue) {
        var index = 4;
        var component = (CameraBlurRemovedListenerComponent)CreateComponent(index, typeof(CameraBlurRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCameraBlurRemovedListener(System.Collections.Generic.List<ICameraBlurRemovedListener> newValue) {
        var index = 4;
        var component = (CameraBlurRemovedListenerComponent)CreateComponent(index, typeof(CameraBlurRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraBlurRemovedListener() {
        RemoveComponent(4);
    }

    /// <summary>
    /// The list is created on first use and then reused, exactly as for blur listeners.
    /// </summary>
    public void AddCameraBlurRemovedListener(ICameraBlurRemovedListener value) {
        var list = hasCameraBlurRemovedListener ? cameraBlurRemovedListener.value : new System.Collections.Generic.List<ICameraBlurRemovedListener>();
        list.Add(value);
        ReplaceCameraBlurRemovedListener(list);
    }

    /// <summary>
    /// This requires slot 4 to be filled. When the last entry is removed, the component goes too,
    /// unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveCameraBlurRemovedListener(ICameraBlurRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = cameraBlurRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCameraBlurRemovedListener();
        } else {
            ReplaceCameraBlurRemovedListener(list);
        }
    }

    // Component: 5
    public CameraComponent camera { get { return (CameraComponent)GetComponent(5); } }

    public bool hasCamera { get { return HasComponent(5); } }

    /// <summary>
    /// Slot 5 stores the Unity Camera reference. Add requires the slot to be empty; Replace does
    /// not.
    /// </summary>
    public void AddCamera(UnityEngine.Camera newValue) {
        var index = 5;
        var component = (CameraComponent)CreateComponent(index, typeof(CameraComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCamera(UnityEngine.Camera newValue) {
        var index = 5;
        var component = (CameraComponent)CreateComponent(index, typeof(CameraComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCamera() {
        RemoveComponent(5);
    }

    // Component: 6
    public CameraHandlerComponent cameraHandler { get { return (CameraHandlerComponent)GetComponent(6); } }

    public bool hasCameraHandler { get { return HasComponent(6); } }

    /// <summary>
    /// Slot 6 stores a reference to a CameraEntity, which may be another entity or this one.
    /// Nothing here checks it.
    /// </summary>
    public void AddCameraHandler(CameraEntity newValue) {
        var index = 6;
        var component = (CameraHandlerComponent)CreateComponent(index, typeof(CameraHandlerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCameraHandler(CameraEntity newValue) {
        var index = 6;
        var component = (CameraHandlerComponent)CreateComponent(index, typeof(CameraHandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraHandler() {
        RemoveComponent(6);
    }

    // Component: 7
    public bool isCameraMoving {
        get { return HasComponent(7); }
        set {
            // This is the same guarded toggle as the other flags, on slot 7, so repeating a value
            // has no effect.
            if (value != isCameraMoving) {
                var index = 7;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cameraMovingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Component: 8
    public CameraParentListenerComponent cameraParentListener { get { return (CameraParentListenerComponent)GetComponent(8); } }

    public bool hasCameraParentListener { get { return HasComponent(8); } }

    /// <summary>
    /// Slot 8 keeps its own list of ICameraParentListener entries, separate from the other listener
    /// slots.
    /// </summary>
    public void AddCameraParentListener(System.Collections.Generic.List<ICameraParentListener> newValue) {
        var index = 8;
        var component = (CameraParentListenerComponent)CreateComponent(index, typeof(CameraParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCameraParentListener(System.Collections.Generic.List<ICameraParentListener> newValue) {
        var index = 8;
        var component = (CameraParentListenerComponent)CreateComponent(index, typeof(CameraParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraParentListener() {
        RemoveComponent(8);
    }

    /// <summary>
    /// The list is created on the first add and then edited in place, with Replace reinstalling it
    /// each time.
    /// </summary>
    public void AddCameraParentListener(ICameraParentListener value) {
        var list = hasCameraParentListener ? cameraParentListener.value : new System.Collections.Generic.List<ICameraParentListener>();
        list.Add(value);
        ReplaceCameraParentListener(list);
    }

    /// <summary>
    /// This requires slot 8 to be filled. Removing the last entry removes the component unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveCameraParentListener(ICameraParentListener value, bool removeComponentWhenEmpty = true) {
        var list = cameraParentListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCameraParentListener();
        } else {
            ReplaceCameraParentListener(list);
        }
    }

    // Component: 9
    public CameraPositionListenerComponent cameraPositionListener { get { return (CameraPositionListenerComponent)GetComponent(9); } }

    public bool hasCameraPositionListener { get { return HasComponent(9); } }

    /// <summary>
    /// Slot 9 holds the ICameraPositionListener list and is installed as given.
    /// </summary>
    public void AddCameraPositionListener(System.Collections.Generic.List<ICameraPositionListener> newValue) {
        var index = 9;
        var component = (CameraPositionListenerComponent)CreateComponent(index, typeof(CameraPositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCameraPositionListener(System.Collections.Generic.List<ICameraPositionListener> newValue) {
        var index = 9;
        var component = (CameraPositionListenerComponent)CreateComponent(index, typeof(CameraPositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraPositionListener() {
        RemoveComponent(9);
    }

    /// <summary>
    /// For example, adding P to an empty slot creates [P]. A second add of P gives [P, P], because
    /// duplicates are not filtered.
    /// </summary>
    public void AddCameraPositionListener(ICameraPositionListener value) {
        var list = hasCameraPositionListener ? cameraPositionListener.value : new System.Collections.Generic.List<ICameraPositionListener>();
        list.Add(value);
        ReplaceCameraPositionListener(list);
    }

    /// <summary>
    /// This requires slot 9 to be filled. For example, removing P from [P, P] leaves [P]; the count
    /// is not 0, so the list is reinstalled.
    /// </summary>
    public void RemoveCameraPositionListener(ICameraPositionListener value, bool removeComponentWhenEmpty = true) {
        var list = cameraPositionListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCameraPositionListener();
        } else {
            ReplaceCameraPositionListener(list);
        }
    }

    // Component: 10
    public bool isDestroyed {
        get { return HasComponent(10); }
        set {
            // Slot 10 works as a flag. Setting it only adds or removes a component; nothing in
            // this setter destroys the entity.
            if (value != isDestroyed) {
                var index = 10;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    // Component: 11
    public bool isMain {
        get { return HasComponent(11); }
        set {
            // Slot 11 is another guarded toggle. The setter does not check whether other entities
            // are also flagged main.
            if (value != isMain) {
                var index = 11;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : mainComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Component: 12
    public MoveInfoComponent moveInfo { get { return (MoveInfoComponent)GetComponent(12); } }

    public bool hasMoveInfo { get { return HasComponent(12); } }

    /// <summary>
    /// Slot 12 stores the CameraMoveInfo exactly as given.
    /// </summary>
    public void AddMoveInfo(CameraMoveInfo newValue) {
        var index = 12;
        var component = (MoveInfoComponent)CreateComponent(index, typeof(MoveInfoComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMoveInfo(CameraMoveInfo newValue) {
        var index = 12;
        var component = (MoveInfoComponent)CreateComponent(index, typeof(MoveInfoComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveInfo() {
        RemoveComponent(12);
    }

    // Component: 13
    public ParentComponent parent { get { return (ParentComponent)GetComponent(13); } }

    public bool hasParent { get { return HasComponent(13); } }

    /// <summary>
    /// The parent transform and the worldPositionStays flag live in one component, so they always
    /// change together. ReplaceParent therefore needs the flag restated as well.
    /// </summary>
    public void AddParent(UnityEngine.Transform newValue, System.Boolean newWorldPositionStays) {
        var index = 13;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }

    public void ReplaceParent(UnityEngine.Transform newValue, System.Boolean newWorldPositionStays) {
        var index = 13;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() {
        RemoveComponent(13);
    }

    // Component: 14
    public bool isPoolView {
        get { return HasComponent(14); }
        set {
            // Slot 14 is a guarded toggle like the other flags.
            if (value != isPoolView) {
                var index = 14;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : poolViewComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Component: 15
    public PositionComponent position { get { return (PositionComponent)GetComponent(15); } }

    public bool hasPosition { get { return HasComponent(15); } }

    /// <summary>
    /// Position (slot 15), rawPosition (slot 17) and relativePosition (slot 18) are separate slots
    /// of the same Vector3 shape. Writing one leaves the other two unchanged.
    /// </summary>
    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = 15;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ReplacePosition adds the component if slot 15 is empty, so it can also serve as a first
    /// assignment.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = 15;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(15);
    }

    // Component: 16
    public bool isPostEffect {
        get { return HasComponent(16); }
        set {
            // Slot 16 is a guarded toggle that reuses a pooled or shared PostEffectComponent.
            if (value != isPostEffect) {
                var index = 16;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : postEffectComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Component: 17
    public RawPositionComponent rawPosition { get { return (RawPositionComponent)GetComponent(17); } }

    public bool hasRawPosition { get { return HasComponent(17); } }

    /// <summary>
    /// Slot 17 has its own pooled component type, so it has no link to position.
    /// </summary>
    public void AddRawPosition(UnityEngine.Vector3 newValue) {
        var index = 17;
        var component = (RawPositionComponent)CreateComponent(index, typeof(RawPositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRawPosition(UnityEngine.Vector3 newValue) {
        var index = 17;
        var component = (RawPositionComponent)CreateComponent(index, typeof(RawPositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRawPosition() {
        RemoveComponent(17);
    }

    // Component: 18
    public RelativePositionComponent relativePosition { get { return (RelativePositionComponent)GetComponent(18); } }

    public bool hasRelativePosition { get { return HasComponent(18); } }

    /// <summary>
    /// Slot 18 is likewise independent of slots 15 and 17.
    /// </summary>
    public void AddRelativePosition(UnityEngine.Vector3 newValue) {
        var index = 18;
        var component = (RelativePositionComponent)CreateComponent(index, typeof(RelativePositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRelativePosition(UnityEngine.Vector3 newValue) {
        var index = 18;
        var component = (RelativePositionComponent)CreateComponent(index, typeof(RelativePositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRelativePosition() {
        RemoveComponent(18);
    }

    // Component: 19
    public bool isSpeedVfx {
        get { return HasComponent(19); }
        set {
            // Slot 19 is the last flag. It follows the same pool-or-shared-instance choice.
            if (value != isSpeedVfx) {
                var index = 19;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : speedVfxComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    // Component: 20
    public TweenerComponent tweener { get { return (TweenerComponent)GetComponent(20); } }

    public bool hasTweener { get { return HasComponent(20); } }

    /// <summary>
    /// The tweener is stored in the field shakeTweener, so reads go through tweener.shakeTweener.
    /// </summary>
    public void AddTweener(DG.Tweening.Tweener newShakeTweener) {
        var index = 20;
        var component = (TweenerComponent)CreateComponent(index, typeof(TweenerComponent));
        component.shakeTweener = newShakeTweener;
        AddComponent(index, component);
    }

    public void ReplaceTweener(DG.Tweening.Tweener newShakeTweener) {
        var index = 20;
        var component = (TweenerComponent)CreateComponent(index, typeof(TweenerComponent));
        component.shakeTweener = newShakeTweener;
        ReplaceComponent(index, component);
    }

    public void RemoveTweener() {
        RemoveComponent(20);
    }

    // Component: 21
    public ViewComponent view { get { return (ViewComponent)GetComponent(21); } }

    public bool hasView { get { return HasComponent(21); } }

    /// <summary>
    /// Slot 21 stores the IView reference exactly as given.
    /// </summary>
    public void AddView(IView newValue) {
        var index = 21;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceView(IView newValue) {
        var index = 21;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Every call addresses components by number only, and each accessor group repeats its slot
    /// number in all its methods. Those numbers must agree within each group, or one slot would be
    /// read through another slot's type cast.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(21);
    }
}

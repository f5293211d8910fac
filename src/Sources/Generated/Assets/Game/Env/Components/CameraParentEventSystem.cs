/*
 * Forwards a camera's Parent component, its value and worldPositionStays flag, to the listeners on
 * that camera when it is added. Filter requires that Parent and the camera's own listener
 * component are both still present.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CameraParentEventSystem : ReactiveSystem<CameraEntity> {

    readonly List<ICameraParentListener> _listenerBuffer;

    public CameraParentEventSystem(Contexts contexts) : base(contexts.camera) {
        _listenerBuffer = new List<ICameraParentListener>();
    }

    protected override ICollector<CameraEntity> GetTrigger(IContext<CameraEntity> context) {
        return context.CreateCollector(CameraMatcher.Parent.Added());
    }

    protected override bool Filter(CameraEntity entity) {
        return entity.hasParent && entity.hasCameraParentListener;
    }

    protected override void Execute(List<CameraEntity> entities) {
        foreach (var e in entities) {
            // Both fields come from the same component read, so each listener gets a matching
            // pair.
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cameraParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}

/*
 * Sends a camera's Position value to the listeners on that camera when the component is added.
 * Filter requires both Position and the camera's own listener component; the value is read at
 * Execute, so a camera collected once reports its latest position.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CameraPositionEventSystem : ReactiveSystem<CameraEntity> {

    readonly List<ICameraPositionListener> _listenerBuffer;

    public CameraPositionEventSystem(Contexts contexts) : base(contexts.camera) {
        _listenerBuffer = new List<ICameraPositionListener>();
    }

    protected override ICollector<CameraEntity> GetTrigger(IContext<CameraEntity> context) {
        return context.CreateCollector(CameraMatcher.Position.Added());
    }

    protected override bool Filter(CameraEntity entity) {
        return entity.hasPosition && entity.hasCameraPositionListener;
    }

    protected override void Execute(List<CameraEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            // Listeners are copied first so a callback editing the list does not break iteration.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cameraPositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}

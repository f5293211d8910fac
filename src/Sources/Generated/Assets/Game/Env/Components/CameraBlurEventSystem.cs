/*
 * Tells a camera entity's own listeners that its Blur flag was set. Filter rechecks the flag,
 * since it may be cleared before Execute, and skips cameras without a blur listener component.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CameraBlurEventSystem : ReactiveSystem<CameraEntity> {

    readonly List<ICameraBlurListener> _listenerBuffer;

    public CameraBlurEventSystem(Contexts contexts) : base(contexts.camera) {
        _listenerBuffer = new List<ICameraBlurListener>();
    }

    protected override ICollector<CameraEntity> GetTrigger(IContext<CameraEntity> context) {
        return context.CreateCollector(CameraMatcher.Blur.Added());
    }

    protected override bool Filter(CameraEntity entity) {
        return entity.isBlur && entity.hasCameraBlurListener;
    }

    protected override void Execute(List<CameraEntity> entities) {
        foreach (var e in entities) {
            // Iterating a copy lets callbacks change the listener list without breaking the loop.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cameraBlurListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBlur(e);
            }
        }
    }
}

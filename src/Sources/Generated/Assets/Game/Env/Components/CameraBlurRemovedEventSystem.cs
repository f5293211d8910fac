/*
 * Tells a camera's own removal listeners that its Blur flag was cleared. Filter drops cameras that
 * were blurred again before Execute, so clearing and re-setting the flag in one cycle sends no
 * removal call, and cameras without the removal listener component are skipped.
 */
using Entitas;
using System.Collections.Generic;

public sealed class CameraBlurRemovedEventSystem : ReactiveSystem<CameraEntity> {

    readonly List<ICameraBlurRemovedListener> _listenerBuffer;

    public CameraBlurRemovedEventSystem(Contexts contexts) : base(contexts.camera) {
        _listenerBuffer = new List<ICameraBlurRemovedListener>();
    }

    protected override ICollector<CameraEntity> GetTrigger(IContext<CameraEntity> context) {
        return context.CreateCollector(CameraMatcher.Blur.Removed());
    }

    protected override bool Filter(CameraEntity entity) {
        return !entity.isBlur && entity.hasCameraBlurRemovedListener;
    }

    protected override void Execute(List<CameraEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.cameraBlurRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBlurRemoved(e);
            }
        }
    }
}

/// <summary>
/// Groups the camera blur, blur-removed, parent and position event systems into one feature, each
/// given the same Contexts.
/// </summary>
public sealed class CameraEventSystems : Feature {

    public CameraEventSystems(Contexts contexts) {
        Add(new CameraBlurEventSystem(contexts));
        Add(new CameraBlurRemovedEventSystem(contexts));
        Add(new CameraParentEventSystem(contexts));
        Add(new CameraPositionEventSystem(contexts));
    }
}

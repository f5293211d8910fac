/// <summary>
/// Callback raised when a car entity's turbo slam mark is removed.
/// </summary>
public interface ITurboSlamRemovedListener {
    void OnTurboSlamRemoved(CarEntity entity);
}

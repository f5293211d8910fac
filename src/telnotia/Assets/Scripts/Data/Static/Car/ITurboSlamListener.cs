/// <summary>
/// Callback raised when a car entity is marked for a turbo slam.
/// </summary>
public interface ITurboSlamListener {
    void OnTurboSlam(CarEntity entity);
}

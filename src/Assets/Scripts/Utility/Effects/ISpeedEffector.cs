/// <summary>
/// Applies an effect to a speed accumulator passed by ref over deltaTime and returns a bool.
/// </summary>
public interface ISpeedEffector {
    bool UpdateEffect(ref float speedAccumulator, float deltaTime);
}

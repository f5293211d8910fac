/// <summary>
/// A view that its caller steps with an explicit fixed delta time.
/// </summary>
public interface ICarPhysicsControlView
{
	void CustomFixedUpdate(float fixedDeltaTime);
}

/// <summary>
/// Contract for a car animation that can be started, stopped and torn down.
/// </summary>
public interface ICarAnimation
{
	void Play();
	void Stop();
	void Destroy();
}

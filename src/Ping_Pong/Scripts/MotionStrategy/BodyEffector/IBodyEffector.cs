using UnityEngine;

public interface IBodyEffector {
	void Start(MotionEntity entity, Rigidbody2D body);
	// Returns true when the effect is over.
	bool FixedUpdate(float secondsPassed);
	void Stop();
}

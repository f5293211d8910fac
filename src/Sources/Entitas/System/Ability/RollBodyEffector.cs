using UnityEngine;

// The car jumps and turns over once while the roll lasts; the body lands where and as it was.
public sealed class RollBodyEffector : IBodyEffector
{
	readonly RollAbilityInfo info;

	Rigidbody2D body;
	float gravity;
	float time;

	public RollBodyEffector(RollAbilityInfo info)
	{
		this.info = info;
	}

	public void Start(MotionEntity e, Rigidbody2D body)
	{
		this.body = body;
		gravity = Mathf.Abs(Physics2D.gravity.y) * body.gravityScale;
		time = 0f;
	}

	// The velocities give the body, over this physics step, the rise and the turn of the part of the roll it covers.
	public bool FixedUpdate(float secondsPassed)
	{
		float step = Mathf.Min(secondsPassed, info.duration - time);
		if (step <= 0f)
		{
			Stop();
			return true;
		}

		body.velocity = new Vector2(body.velocity.x, gravity * step * (info.duration * 0.5f - time - step * 0.5f) / secondsPassed);
		body.angularVelocity = -360f * step / info.duration / secondsPassed;
		time += step;
		return false;
	}

	public void Stop()
	{
		body.velocity = new Vector2(body.velocity.x, 0f);
		body.angularVelocity = 0f;
	}
}

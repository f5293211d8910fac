using UnityEngine;

// The car jumps and turns over once while the roll lasts.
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
		FixedUpdate(0f);
	}

	public bool FixedUpdate(float secondsPassed)
	{
		time += secondsPassed;
		if (time >= info.duration)
			return true;

		body.velocity = new Vector2(body.velocity.x, gravity * (info.duration * 0.5f - time));
		body.angularVelocity = -360f / info.duration;
		return false;
	}

	public void Stop()
	{
		body.velocity = new Vector2(body.velocity.x, 0f);
		body.angularVelocity = 0f;
	}
}

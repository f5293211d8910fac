using UnityEngine;

// The car is thrown up and lands when the jump's duration is over.
public sealed class BoomJumpBodyEffector : IBodyEffector
{
	readonly BoomJumpAbilityInfo info;

	Rigidbody2D body;
	float gravity;
	float time;

	public BoomJumpBodyEffector(BoomJumpAbilityInfo info)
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
		return false;
	}

	public void Stop()
	{
		body.velocity = new Vector2(body.velocity.x, 0f);
	}
}

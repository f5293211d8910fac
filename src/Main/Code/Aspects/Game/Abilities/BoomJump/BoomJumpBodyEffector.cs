using UnityEngine;

// The car is thrown up and lands, where it was, when the jump's duration is over.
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
	}

	// The velocity gives the body, over this physics step, the rise of the part of the jump it covers.
	public bool FixedUpdate(float secondsPassed)
	{
		float step = Mathf.Min(secondsPassed, info.duration - time);
		if (step <= 0f)
		{
			Stop();
			return true;
		}

		body.velocity = new Vector2(body.velocity.x, gravity * step * (info.duration * 0.5f - time - step * 0.5f) / secondsPassed);
		time += step;
		return false;
	}

	public void Stop()
	{
		body.velocity = new Vector2(body.velocity.x, 0f);
	}
}

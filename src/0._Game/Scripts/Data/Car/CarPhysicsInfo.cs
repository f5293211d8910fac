/*
 * Serializable float settings for one car's physics, shown in CarData's Physics tab; the class
 * only holds values and has no logic.
 */
using System;

[Serializable]
public class CarPhysicsInfo
{
	public float carMass;
	public float wheelMass;
	public float frequencyWheels;
	public float suspensionDampingRatio;
	public float constantForceDown;

	public float speedNormalPos;
	public float speedIncline;
	public float distanceBetweenWheelAndBody;

	public float angleFlipedOnBackCar;
	public float offsetAngleRange;
	public float secondsToRotation;
	public float forceRotationCar;
}

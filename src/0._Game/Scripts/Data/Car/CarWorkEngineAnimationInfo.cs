/*
 * Start-tab settings: a constant 2D body force and a float-keyed map of pause times.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CarWorkEngineAnimationInfo
{
	public Vector2 constantBodyForce;
	public Dictionary<float, float> timelinePauseTime;
}

using System;

[Serializable]
public class CarEnergyInfo
{
	public uint max;
	// Energy produced per second.
	public float speed;
}

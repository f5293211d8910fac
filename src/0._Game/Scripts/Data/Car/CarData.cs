/*
 * ScriptableObject asset for one car type: its name, description, class and the grouped Health,
 * Energy, Motion, Physics, Visual and Start settings edited in Odin tabs, plus two per-type flags
 * kept in the prefs service.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cars/Car/Car Data", fileName = "car_id")]
public sealed class CarData : SerializedScriptableObject
{
	/// <summary>
	/// Each key is the prefix followed by the CarType enum name, so every car type gets its own
	/// pair of stored flags.
	/// </summary>
	const string UnlockedByBossPrefix = "car_unlocked_by_boss_";
	const string ReceivedPrefix       = "car_received_";

	public CarType type;

	public string name;
	[TextArea] public string description;

	[EnumToggleButtons] public CarClassType classType;

	[TabGroup("Car", "Health"  ), HideLabel] public CarHealthInfo Health;
	[TabGroup("Car", "Energy"  ), HideLabel] public CarEnergyInfo Energy;
	[TabGroup("Car", "Motion"  ), HideLabel] public CarMotionInfo Motion;
	[TabGroup("Car", "Physics" ), HideLabel] public CarPhysicsInfo Physics;
	[TabGroup("Car", "Visual"  ), HideLabel] public CarVisualInfo Visual;
	[TabGroup("Car", "Start"   ), HideLabel] public CarWorkEngineAnimationInfo workEngineAnimationInfo;

	public int bossLevelForUnlock;

	public bool IsUnlockedByBoss
	{
		// Until a value is stored, a car with bossLevelForUnlock 0 reads as unlocked and a car
		// with any other level reads as locked.
		get { return Services.sharedInstance.PrefsService.GetBool(UnlockedByBossPrefix + type, bossLevelForUnlock == 0); }
		set { Services.sharedInstance.PrefsService.SetBool(UnlockedByBossPrefix + type, value); }
	}
	public bool IsReceivedAtLeastOnce
	{
		get { return Services.sharedInstance.PrefsService.GetBool(ReceivedPrefix + type, false); }
		set { Services.sharedInstance.PrefsService.SetBool(ReceivedPrefix + type, value); }
	}
}

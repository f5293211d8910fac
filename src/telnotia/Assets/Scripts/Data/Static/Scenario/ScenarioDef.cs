using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

// A tutorial race's script (Resources, AssetPaths.tutorialScenarios): the number of cars and the actions played one after another.
[CreateAssetMenu(menuName = "Data/Scenario/Scenario Def", fileName = "Scenario")]
public sealed class ScenarioDef : SerializedScriptableObject {
	public int carsCount;
	public List<IScenarioAction> timelineActions;
}

/*
 * Shows the player car's energy as two sliders, a number and evenly spaced separators. A listener
 * entity gets every car energy change, skips non-player cars and redraws. OnEnable redraws at once
 * from the single player car found through a group built in Awake, or hides the bar if there is
 * none. The label bounces each time the floored value changes.
 */
using Entitas;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class EnergyAmountBehaviour : MonoBehaviour, IEventListener, ICarAnyCarEnergyListener {
	
	[SerializeField] private Slider energyBar;
	
	[SerializeField] private Slider energyBarWhole;
	
	[SerializeField] private TextMeshProUGUI energyAmount;
	
	[Space]
	[SerializeField] private HorizontalLayoutGroup separatorsLayout;
	
	[SerializeField] private GameObject separatorPrefab;

	[Space]
	[SerializeField] private Transform energyAmountRoot;
	
	[Space]
	[SerializeField] private GameObject barRoot;
	[Header("Scale")]
	[SerializeField] private ScaleFeedbackData toScale;
	[SerializeField] private ScaleFeedbackData toNormalScale;
	private BounceTweenScale bounceTweenScale;
	
	private UiEntity screenEntity;
	private CarEntity carListener;
	
	/// <summary>
	/// Last floored value shown; it starts at 0, so a first reading that floors to 0 does not
	/// bounce.
	/// </summary>
	private int floorValueTemp;
	
	private IGroup<CarEntity> playerCarGroup;
	private System.Collections.Generic.List<GameObject> separators = new System.Collections.Generic.List<GameObject>();

	private void Awake() {
		playerCarGroup = Contexts.sharedInstance.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Player, CarMatcher.CarEnergy));
		bounceTweenScale = new BounceTweenScale();
	}

	private void OnEnable() {
		CarEntity playerCar = playerCarGroup.GetSingleEntity();
		if (playerCar != null) {
			OnAnyCarEnergy(playerCar, playerCar.carEnergy.amount);
		} else {
			barRoot.SetActive(false);
		}
	}

	public void CreateListeners(IEntity entity) {
		screenEntity = (UiEntity) entity;
		carListener = Contexts.sharedInstance.car.CreateEntity();
		carListener.AddCarAnyCarEnergyListener(this);
	}

	public void DestroyListeners() {
		carListener.Destroy();
	}
	
	public void OnAnyCarEnergy(CarEntity car, float amount) {
		if (!car.isPlayer) {
			return;
		}
		
		barRoot.SetActive(true);
		
		// For example, amount 3.7 with max 5 sets energyBar to 3.7, energyBarWhole to 3 and the
		// label to 3.
		int floorValue = Mathf.FloorToInt(amount);
		uint maxValue = car.car.data.Energy.max;
		
		energyBar.value = amount;
		energyBar.maxValue = maxValue;

		energyBarWhole.value = floorValue;
		energyBarWhole.maxValue = maxValue;
		
		energyAmount.text = string.Format("{0}", floorValue);
		if (floorValueTemp != floorValue) {
			bounceTweenScale.RunBounceScale(energyAmountRoot, toScale, toNormalScale);
			floorValueTemp = floorValue;
		}

		UpdateEnergySeparators(maxValue);
	}

	private void UpdateEnergySeparators(uint maxAmount) {
		// The spacing is the layout width over the maximum: a width of 500 with max 5 gives 100
		// between separators.
		separatorsLayout.spacing = separatorsLayout.GetComponent<RectTransform>().rect.width / maxAmount;
		
		if (separators.Count == maxAmount) {
			return;
		}

		// Adds separators, or destroys the last one, until there is exactly one per unit of
		// maximum energy.
		while (separators.Count != maxAmount) {
			if (separators.Count < maxAmount) {
				GameObject separator = Instantiate(separatorPrefab, separatorsLayout.transform);
				separators.Add(separator);
				continue;
			}
			
			GameObject lastSeparator = separators.LastObject();
			separators.Remove(lastSeparator);
			Destroy(lastSeparator);
		}
	}
}

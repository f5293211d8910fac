/*
 * Shows the car in a hangar slot only while that slot is selected, and lets the player tap it to
 * jump. Listeners on the slot entity call SelectSlotCar with true or false as this slot's selected
 * flag is added or removed. Registration first forces the unselected look, then reapplies
 * selection if the slot already has it. Selecting shows the car, its buttons and wheels, and plays
 * the choose animation before looping idle.
 */
using Entitas;
using Sirenix.OdinInspector;
using Spine;
using Spine.Unity;
using UnityEngine;

public sealed class SlotCarSelectedBehaviour : MonoBehaviour, IEventListener, ISlotAnySelectedListener, ISlotAnySelectedRemovedListener {
	
	[SerializeField, BoxGroup("Car")] private SkeletonAnimation car;
	[SerializeField, BoxGroup("Car")] private AnimationReferenceAsset choose;
	[SerializeField, BoxGroup("Car")] private AnimationReferenceAsset idle;
	[SerializeField, BoxGroup("Car")] private AnimationReferenceAsset jump;

	[SerializeField] private GameObject buttonsRoot;
	
	private CarEntity carEntity;
	
	private StatsContext statsContext;
	private AnalyticsService analyticsService;

	public void CreateListeners(IEntity entity) {
		carEntity = (CarEntity) entity;
		carEntity.slotHandler.handler.AddSlotAnySelectedListener(this);
		carEntity.slotHandler.handler.AddSlotAnySelectedRemovedListener(this);
		OnAnySelectedRemoved(carEntity.slotHandler.handler);
		if (carEntity.slotHandler.handler.isSelected) {
			OnAnySelected(carEntity.slotHandler.handler);
		}
		statsContext = Contexts.sharedInstance.stats;
		analyticsService = Services.sharedInstance.AnalyticsService;
	}

	public void DestroyListeners() {
		carEntity.slotHandler.handler.RemoveSlotAnySelectedListener(this);
		carEntity.slotHandler.handler.RemoveSlotAnySelectedRemovedListener(this);
	}
	
	public void OnAnySelected(SlotEntity entity) {
		if (!entity.Equals(carEntity.slotHandler.handler)) {
			return;
		}
		
		SelectSlotCar(true);
	}
	
	public void OnAnySelectedRemoved(SlotEntity entity) {
		if (!entity.Equals(carEntity.slotHandler.handler)) {
			return;
		}
		
		SelectSlotCar(false);
	}

	public void CarJump() {
		// The jump runs only from looping idle, so taps during the choose animation are ignored
		// and not counted. Each counted jump adds one to the stored jump count and reports the new
		// total as a user property.
		if (car.AnimationName == idle.name) {
			Services.sharedInstance.SoundService.PlaySound("ui_screens_hangar_car_jump");
			car.AnimationState.SetAnimation(0, choose, false);
			car.AnimationState.AddAnimation(0, idle, true, 0);
			
			StatsEntity calls = statsContext.carJumpCountEntity;
			int newCount = calls.integer.value + 1;
			calls.ReplaceInteger(newCount);
			analyticsService.CreateFirebaseUserProperty("jump_car", newCount.ToString());
		}
	}

	private void SelectSlotCar(bool isSelected) {
		car.gameObject.SetActive(isSelected);
		SkeletonAnimation[] wheels = GetComponentsInChildren<SkeletonAnimation>();
		foreach (SkeletonAnimation wheel in wheels) {
			// Each SkeletonAnimation returned for the children is hidden by a clear tint rather
			// than by deactivation.
			wheel.Color = !isSelected ? Color.clear : Color.white;
		}
		buttonsRoot.SetActive(isSelected);
		
		if (!isSelected) {
			return;
		}
		
		car.AnimationState.SetAnimation(0, choose, false);
		car.AnimationState.AddAnimation(0, idle, true, 0);
	}
}

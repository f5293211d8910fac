/*
 * Plays the hangar launch sequence for this slot's car, then schedules the game start. On launch,
 * the car plays its jump and then a disappear or looping idle animation, the character jumps, and
 * user touches are blocked. Spine events from the character drive the rest: the start event tweens
 * it toward jumpTransform, and the end event reparents it there and sets a delayed Start state.
 * OnDisable restores the pose captured in OnEnable.
 */
using DG.Tweening;
using Entitas;
using Spine;
using Spine.Unity;
using Sirenix.OdinInspector;
using UnityEngine;

public class SlotCarLaunchedBehaviour : MonoBehaviour, IEventListener, IAnyLaunchedListener {
	[SerializeField] private Transform jumpTransform;
	[SerializeField, BoxGroup("Car")] private SkeletonAnimation car;
	[SerializeField, BoxGroup("Car")] private AnimationReferenceAsset carJump;
	[SerializeField, BoxGroup("Car")] private AnimationReferenceAsset carIdle;
	[SerializeField, BoxGroup("Car")] private AnimationReferenceAsset carDisappear;
	[SerializeField, BoxGroup("Car"), Required]
	private Transform wheelDustVfxRoot;
	[SerializeField, BoxGroup("Character")] private SkeletonAnimation character;
	[SerializeField, BoxGroup("Character")] private AnimationReferenceAsset characterJump;
	[SerializeField, BoxGroup("Character")] private AnimationReferenceAsset characterIdle;
	[SerializeField, BoxGroup("Character"), SpineEvent("", "character")]
	private string jumpStartEventName;
	[SerializeField, BoxGroup("Character"), SpineEvent("", "character")]
	private string jumpEndEventName;
	[SerializeField, Range(0, 1)] private float jumpTime = 0.33f;
	[SerializeField, Range(0, 5)] private float delayBeforeStart = 2;

	private CarEntity carEntity;

	/// <summary>
	/// Parent the character had when the jump started, kept so OnDisable can put it back after the
	/// end event reparents it.
	/// </summary>
	private Transform beforeJumpCharacterParent;
	private Matrix4x4 beforeJumpCharacterLocalTransform;
	private EventData jumpStartEventData;
	private EventData jumpEndEventData;

	private bool isBlockingTouches;

	private GameObject wheelDustVfx;

	/// <summary>
	/// The event data is found by name in the character skeleton on first use and cached, so later
	/// event checks compare references.
	/// </summary>
	private EventData JumpStartEventData {
		get {
			if (jumpStartEventData == null) {
				jumpStartEventData = character.Skeleton.Data.FindEvent(jumpStartEventName);
			}

			return jumpStartEventData;
		}
	}

	private EventData JumpEndEventData {
		get {
			if (jumpEndEventData == null) {
				jumpEndEventData = character.Skeleton.Data.FindEvent(jumpEndEventName);
			}

			return jumpEndEventData;
		}
	}

	public void CreateListeners(IEntity entity) {
		carEntity = (CarEntity) entity;
		carEntity.slotHandler.handler.AddAnyLaunchedListener(this);
		character.State.Event += Character_AnimationState_Event;
		car.State.Start += Car_AnimationState_Start;
		isBlockingTouches = false;
	}

	public void DestroyListeners() {
		carEntity.slotHandler.handler.RemoveAnyLaunchedListener(this);
		character.State.Event -= Character_AnimationState_Event;
		car.State.Start -= Car_AnimationState_Start;

		// Removes the touch block that OnAnyLaunched raised, if it was raised.
		if (isBlockingTouches) {
			Contexts.sharedInstance.ui.blockUserTouchEntity.isDestroyed = true;
			isBlockingTouches = false;
		}
	}

	public void OnAnyLaunched(SlotEntity entity) {
		// Every slot's launch reaches this listener, and only this car's own slot starts the
		// sequence.
		if (carEntity.slotHandler.handler != entity) {
			return;
		}
       
		car.AnimationState.SetAnimation(0, carJump, false);
		if (carDisappear != null) {
			car.AnimationState.AddAnimation(0, carDisappear, false, 0);
		}
		else {
			car.AnimationState.AddAnimation(0, carIdle, true, 0);
		}
		character.AnimationState.SetAnimation(0, characterJump, false);
		Contexts.sharedInstance.ui.isBlockUserTouch = true;
		isBlockingTouches = true;
	}

	private void OnEnable() {
		// Captures local position, rotation and scale as one matrix; this is the pose OnDisable
		// restores.
		beforeJumpCharacterLocalTransform = Matrix4x4.TRS(character.transform.localPosition, character.transform.localRotation, character.transform.localScale);
	}

	private void OnDisable() {
		if (wheelDustVfx != null) {
			ObjectPoolHelper.ReturnToPool(wheelDustVfx);
			wheelDustVfx = null;
		}
		character.transform.DOKill();
		if (beforeJumpCharacterParent != null) {
			character.transform.parent = beforeJumpCharacterParent;
			beforeJumpCharacterParent = null;
		}
		// Rebuilds the pose from the matrix: column 3 is the position, columns 2 and 1 the forward
		// and up axes for rotation, and each of the first three columns' length the scale on its
		// axis.
		character.transform.localPosition = beforeJumpCharacterLocalTransform.GetColumn(3);
		character.transform.localRotation = Quaternion.LookRotation(beforeJumpCharacterLocalTransform.GetColumn(2), beforeJumpCharacterLocalTransform.GetColumn(1));
		character.transform.localScale = new Vector3(beforeJumpCharacterLocalTransform.GetColumn(0).magnitude,
			beforeJumpCharacterLocalTransform.GetColumn(1).magnitude, beforeJumpCharacterLocalTransform.GetColumn(2).magnitude);
	}

	private void Character_AnimationState_Event(TrackEntry trackEntry, Spine.Event e) {
		if (e.Data == JumpStartEventData) {
			beforeJumpCharacterParent = character.transform.parent;
			Services.sharedInstance.SoundService.PlaySound("ui_screens_hangar_car_start");
			character.transform.DOMoveX(jumpTransform.position.x, jumpTime);
		}

		if (e.Data == JumpEndEventData) {
			character.transform.parent = jumpTransform;
			character.transform.localPosition = Vector3.zero;
			character.transform.localScale = Vector3.one;
			// The state becomes Start only after delayBeforeStart seconds, 2 by default, counted
			// on the delayed state entity.
			Contexts.sharedInstance.game.ReplaceDelayedState(GameState.Start);
			Contexts.sharedInstance.game.delayedStateEntity.ReplaceTimeRemaining(delayBeforeStart);
		}
	}

	private void Car_AnimationState_Start(TrackEntry trackEntry) {
		// Spawns the pooled wheel dust once when the disappear animation starts; OnDisable returns
		// it to the pool.
		if (carDisappear != null && trackEntry.animation == carDisappear.Animation && wheelDustVfx == null) {
			wheelDustVfx = AssetPaths.CreatePooledGameObject($"Prefabs/{Data.Assets.carVfx[CarVfxType.HangarWheelDust]}", wheelDustVfxRoot);
		}
	}
}

/*
 * Makes the slot character dance now and then, and on tap. Dance plays a random move, then loops
 * idle, and sets the slot's CharacterDance component to a random delay between delayMin and
 * delayMax. When that component is removed, the listener dances again.
 */
using Entitas;
using Sirenix.OdinInspector;
using Spine;
using Spine.Unity;
using UnityEngine;

public sealed class SlotCharacterDanceBehaviour : MonoBehaviour, IEventListener, ICharacterDanceRemovedListener {

	[SerializeField, BoxGroup("Character")] private SkeletonAnimation character;
	[SerializeField, BoxGroup("Character")] private AnimationReferenceAsset characterIdle;
	[SerializeField, BoxGroup("Character")] private AnimationReferenceAsset[] danceMoves;
	[SerializeField, BoxGroup("Character")] private float delayMin;
	[SerializeField, BoxGroup("Character")] private float delayMax;
	
	private CarEntity carEntity;

	private StatsContext statsContext;
	private AnalyticsService analyticsService;
	
	public void CreateListeners(IEntity entity) {
		carEntity = (CarEntity) entity;
		carEntity.slotHandler.handler.AddCharacterDanceRemovedListener(this);
		statsContext = Contexts.sharedInstance.stats;
		analyticsService = Services.sharedInstance.AnalyticsService;
	}
	
	public void DestroyListeners() {
		carEntity.slotHandler.handler.RemoveCharacterDanceRemovedListener(this);
	}
	
	public void OnCharacterDanceRemoved(SlotEntity entity) {
		Dance();
	}

	public void DanceOnClick() {
		// Taps count only while the character idles; each adds one to the stored dance count and
		// reports it as a user property.
		if (character.AnimationName == characterIdle.name) {
			Dance();
			StatsEntity calls = statsContext.characterDanceCountEntity;
			int newCount = calls.integer.value + 1;
			calls.ReplaceInteger(newCount);
			analyticsService.CreateFirebaseUserProperty("dance_pers", newCount.ToString());
		}
	}

	private void Dance() {
		// Once the slot is launched no new dance starts and no new CharacterDance delay is set.
		if (carEntity.slotHandler.handler.isLaunched) {
			return;
		}
		
		character.AnimationState.SetAnimation(0, danceMoves.RandomObject(), false);
		character.AnimationState.AddAnimation(0, characterIdle, true, 0);
		carEntity.slotHandler.handler.ReplaceCharacterDance(Random.Range(delayMin, delayMax));
	}
}

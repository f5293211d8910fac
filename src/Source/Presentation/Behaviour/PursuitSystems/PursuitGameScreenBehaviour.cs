/*
 * Hides the pursuit game screen root while a Wanted announcer is up, and otherwise shows it during
 * waves. The announcer entity is remembered and its destroy event subscribed. When it is
 * destroyed, the root goes back to the pursuit wave flag. Wave-number changes show the root only
 * while no such announcer is tracked.
 */
using Entitas;
using UnityEngine;

public class PursuitGameScreenBehaviour : MonoBehaviour, IEventListener, IPursuitAnyWaveNumberListener, IAnyAnnouncerListener {
	
	[SerializeField] private GameObject root;
	
	private PursuitContext pursuitContext;
	private PursuitEntity pursuitListener;
	private UiContext uiContext;
	private UiEntity uiListener;

	private UiEntity timedAnnouncerEntity;
	
	private void Awake() {
		pursuitContext = Contexts.sharedInstance.pursuit;
		uiContext = Contexts.sharedInstance.ui;
	}

	private void OnEnable() {
		root.SetActive(pursuitContext.isWave);
	}

	public void CreateListeners(IEntity entity) {
		pursuitListener = pursuitContext.CreateEntity();
		pursuitListener.AddPursuitAnyWaveNumberListener(this);
		uiListener = uiContext.CreateEntity();
		uiListener.AddAnyAnnouncerListener(this);
	}

	public void DestroyListeners() {
		pursuitListener.Destroy();
		uiListener.Destroy();

		if (timedAnnouncerEntity != null) {
			timedAnnouncerEntity.OnDestroyEntity -= TimedAnnouncer_OnDestroyEntity;
			timedAnnouncerEntity = null;
		}
	}

	public void OnAnyWaveNumber(PursuitEntity entity, int value) {
		root.SetActive(timedAnnouncerEntity == null);
	}

	public void OnAnyAnnouncer(UiEntity entity, AnnouncerType type) {
		if (type != AnnouncerType.Wanted) {
			return;
		}

		// Unsubscribes from the announcer tracked before, so its later destruction cannot reset
		// the root while the new one is showing.
		if (timedAnnouncerEntity != null) {
			timedAnnouncerEntity.OnDestroyEntity -= TimedAnnouncer_OnDestroyEntity;
		}
		
		timedAnnouncerEntity = entity;
		timedAnnouncerEntity.OnDestroyEntity += TimedAnnouncer_OnDestroyEntity;
		root.SetActive(false);
	}

	private void TimedAnnouncer_OnDestroyEntity(IEntity entity) {
		entity.OnDestroyEntity -= TimedAnnouncer_OnDestroyEntity;
		timedAnnouncerEntity = null;
		root.SetActive(pursuitContext.isWave);
	}
}

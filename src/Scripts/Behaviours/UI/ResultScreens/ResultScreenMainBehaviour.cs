/*
 * Plays the result screen's intro. While the screen entity has a DelayTime, the screen stays in
 * its hidden initial state. When the delay is removed, or at once if there was none, RunDynamics
 * scales in the left panel, fades in the color overlay and raises OnLeftPanelScaleEnd. It then
 * either slides in the right chest panel or fades in the tap-to-continue label. Confetti bursts
 * are spawned for a first-place finish, either on enable or when the player result entity appears
 * later.
 */
using DG.Tweening;
using Entitas;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[RequireComponent(typeof(LeaderboardStateBehaviour))]
public class ResultScreenMainBehaviour : MonoBehaviour, IEventListener, IDelayTimeListener, IDelayTimeRemovedListener {

	[Space]
	[SerializeField]
	[Required] private Button tapToContinueButton;
	[SerializeField]
	[Required] private TextMeshProUGUI tapToContinueLabel;
	[Space]
	[SerializeField]
	[Required] private TextMeshProUGUI rewardCoinsLabel;

	[Space]
	[SerializeField]
	[Required] private RectTransform rightPanelTweenRoot;
	[SerializeField]
	[Required] private RectTransform leftPanelRoot;
	[SerializeField]
	[Required] private LayoutElement centerToLeftGap;
	[SerializeField]
	[Required] private LayoutElement rightPanelLayoutElement;

	[Space]
	[SerializeField]
	[Required] private Image colorFadeImage;

	[Space]
	[SerializeField]
	[Required]
	[ListDrawerSettings(DraggableItems = false, Expanded = true)] private VfxPathWithRoot[] confettiExplosions;

	/// <summary>
	/// Raised once per RunDynamics, when the left panel has finished scaling in;
	/// LeaderboardStateBehaviour pulses the player row and spawns its effects at that point.
	/// </summary>
	public event Action OnLeftPanelScaleEnd;

	private GameContext gameContext;
	private CurrencyService currencyService;
	/// <summary>
	/// The running intro sequence, or null when none is running; its last callback clears it.
	/// </summary>
	private Sequence dynamicsSequence;
	/// <summary>
	/// RunDynamics reads the place from this group's single entity, so a player result must exist
	/// when it runs.
	/// </summary>
	private IGroup<GameEntity> playerFinishDataGroup;
	private List<GameObject> vfxs;
	private VibrationService vibrationService;
	private UiEntity screenEntity;

	#region IEventListener

	public void CreateListeners(IEntity entity) {
		screenEntity = (UiEntity) entity;
		screenEntity.AddDelayTimeListener(this);
		screenEntity.AddDelayTimeRemovedListener(this);

		// With no delay pending, no removal event will come to start the intro, so it starts here.
		if (!screenEntity.hasDelayTime) {
			RunDynamics();
		}
	}

	public void DestroyListeners() {
		SetInitialState();
		screenEntity.RemoveDelayTimeListener(this);
		screenEntity.RemoveDelayTimeRemovedListener(this);
		screenEntity = null;
	}

	/// <summary>
	/// A new or changed delay resets the screen to hidden until the delay is removed.
	/// </summary>
	public void OnDelayTime(UiEntity entity, float value) {
		SetInitialState();
	}

	public void OnDelayTimeRemoved(UiEntity entity) {
		RunDynamics();

		// Also triggers an ad call after starting the intro; the status passed to its callback is
		// ignored.
		QuadeRen.QuadeRenMgr.showAD("intervalfinish", (int statusss) => {
		});
	}

	#endregion

	#region MonoBehaviour

	private void Awake() {
		gameContext = Contexts.sharedInstance.game;
		currencyService = Services.sharedInstance.CurrencyService;
		playerFinishDataGroup = Contexts.sharedInstance.game.GetGroup(
			GameMatcher.AllOf(GameMatcher.RaceResult, GameMatcher.Player, GameMatcher.Place));
		vfxs = new List<GameObject>();
		vibrationService = Services.sharedInstance.VibrationService;
	}

	private void OnEnable() {
		// For a first place already known, the confetti is spawned now. With no player result yet,
		// the handler waits for the entity to be added.
		if (playerFinishDataGroup.count > 0) {
			if (playerFinishDataGroup.GetSingleEntity().place.value == 1) {
				foreach (VfxPathWithRoot vfxPathWithRoot in confettiExplosions) {
					vfxs.Add(AssetPaths.CreatePooledGameObject(vfxPathWithRoot.path, vfxPathWithRoot.root));
				}
			}
		}
		else {
			playerFinishDataGroup.OnEntityAdded += PlayerFinishDataGroup_OnEntityAdded;
		}

		tapToContinueButton.onClick.AddListener(TapToContinueButton_OnClick);
	}

	private void OnDisable() {
		tapToContinueButton.onClick.RemoveListener(TapToContinueButton_OnClick);

		playerFinishDataGroup.OnEntityAdded -= PlayerFinishDataGroup_OnEntityAdded;

		foreach (GameObject vfx in vfxs) {
			ObjectPoolHelper.ReturnToPool(vfx);
		}
		vfxs.Clear();
	}

	#endregion

	private void SetInitialState() {
		if (dynamicsSequence != null) {
			dynamicsSequence.Kill();
			dynamicsSequence = null;
		}

		// The gap starts as wide as the right panel and shrinks to zero when the chest panel
		// slides in.
		centerToLeftGap.preferredWidth = rightPanelLayoutElement.preferredWidth;

		leftPanelRoot.localScale = Vector3.zero;
		tapToContinueButton.gameObject.SetActive(false);

		// Anchors spanning 1 to 2 place the right panel one full width to the right of its final
		// span of 0 to 1.
		rightPanelTweenRoot.anchorMin = new Vector2(1, 0);
		rightPanelTweenRoot.anchorMax = new Vector2(2, 1);
		colorFadeImage.gameObject.SetActive(false);

		screenEntity.isBlur = false;
	}

	private void RunDynamics() {
		SetInitialState();

		PlaceComponent place = playerFinishDataGroup.GetSingleEntity().place;
		rewardCoinsLabel.text = $"所有奖励  " + $"+{currencyService.GetCoinsForPlace(place.value, gameContext.activeGameMode.value)}";

		bool isChestAvailable = Contexts.sharedInstance.meta.hasResultScreenChest;

		// Without a chest, the label starts transparent and fades in at the end. With a chest, it
		// is fully opaque from the start.
		tapToContinueLabel.alpha = !isChestAvailable ? 0 : 1;

		colorFadeImage.gameObject.SetActive(true);
		screenEntity.isBlur = true;

		dynamicsSequence = DOTween.Sequence();
		// The left panel grows from 0 to 1 over 0.6 seconds while the overlay fades in from
		// transparent to its set alpha.
		dynamicsSequence
			.Append(leftPanelRoot.DOScale(1, 0.6f).SetEase(Ease.OutCubic))
			.Join(colorFadeImage.DOFade(0, 0.6f).From().SetEase(Ease.OutCubic))
			.AppendCallback(() => {
				// The tap button appears only when there is no chest; the chest states show their
				// own buttons instead.
				tapToContinueButton.gameObject.SetActive(!isChestAvailable);
				vibrationService.CreateVibrationEntity(VibrationType.ImpactHeavy);
				if (OnLeftPanelScaleEnd != null)
				{
					OnLeftPanelScaleEnd();	
				}
			});

		if (isChestAvailable) {
			// After a 1 second pause the gap collapses and the anchors move from (1,0)-(2,1) to
			// (0,0)-(1,1) over 0.6 seconds, for a total of 0.6 + 1 + 0.6 = 2.2 seconds.
			dynamicsSequence
				.AppendInterval(1f)
				.Append(centerToLeftGap.DOPreferredSize(Vector2.zero, 0.6f).SetEase(Ease.OutCubic))
				.Join(rightPanelTweenRoot.DOAnchorMin(new Vector2(0, 0), 0.6f).SetEase(Ease.OutCubic))
				.Join(rightPanelTweenRoot.DOAnchorMax(new Vector2(1, 1), 0.6f).SetEase(Ease.OutCubic));
		}
		else {
			// Without a chest, the label fades in fully over 1 second, for a total of 1.6 seconds.
			dynamicsSequence
				.Append(tapToContinueLabel.DOFade(1, 1));
		}

		dynamicsSequence
			.AppendCallback(() => {
				// Clearing the field here keeps SetInitialState from killing a sequence that has
				// already finished.
				dynamicsSequence = null;
			});
	}

	private void TapToContinueButton_OnClick() {
		Services.sharedInstance.GameService.SetGameStateWithSwitchPlane(GameState.HangarMain);
	}

	private void PlayerFinishDataGroup_OnEntityAdded(
		IGroup<GameEntity> group,
		GameEntity entity,
		int index,
		IComponent component) {
		// Unsubscribes at once, so confetti is spawned at most for the first entity added.
		playerFinishDataGroup.OnEntityAdded -= PlayerFinishDataGroup_OnEntityAdded;

		if (entity.place.value == 1) {
			foreach (VfxPathWithRoot vfxPathWithRoot in confettiExplosions) {
				vfxs.Add(AssetPaths.CreatePooledGameObject(vfxPathWithRoot.path, vfxPathWithRoot.root));
			}
		}
	}
}

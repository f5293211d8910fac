/*
 * Builds the result leaderboard. When the component is enabled it pulls four placeholder rows from
 * a pool, and each finisher entity with a place replaces the placeholder at index place minus one
 * with a player or enemy row that pops in. For the player's entity it also sets the place label
 * and image and picks the win or default ribbon and tube animation. The player row is pulsed and
 * the confetti, idle and tube effects are spawned only when ResultScreenMainBehaviour raises
 * OnLeftPanelScaleEnd. Disabling returns every row and effect to its pool and clears the handled
 * set, so the next enable replays all places.
 */
using DG.Tweening;
using Entitas;
using Sirenix.OdinInspector;
using Spine;
using Spine.Unity;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ResultScreenMainBehaviour))]
public class LeaderboardStateBehaviour : MonoBehaviour, IEventListener, IGameAnyPlaceListener {

	/// <summary>
	/// OnAnyPlace expects places from 1 to this count, because place minus one indexes both rows
	/// and placeSprites.
	/// </summary>
	private const int RowsCount = 4;
	private const string AnimAppear = "appear";
	private const string AnimIdle = "idle";
	private const string AnimHide = "trumpets_hiddden";

	[SerializeField]
	[Required] private CarTableRow playerRowPrefab;
	[SerializeField]
	[Required] private CarTableRow enemyRowPrefab;
	[SerializeField]
	[Required] private CarTableRow emptyRowPrefab;
	[SerializeField]
	[Required] private RectTransform rowsRoot;
	[Space]
	[SerializeField]
	[Required] private TextMeshProUGUI playerPlaceLabel;

	[Space]
	[SerializeField]
	[Required]
	[ListDrawerSettings(DraggableItems = false, Expanded = true)] private Sprite[] placeSprites;
	private readonly string[] placeTextByPlace = new string[] {
		"Zero",
		"First",
		"Second",
		"Third",
		"Fourth",
		"Fifth",
		"Sixth",
		"Seventh",
		"Eighth",
		"Ninth"
	};
	[SerializeField]
	[Required] private Image placeImage;

	[Space]
	[SerializeField]
	[Required] private VfxPathWithRoot confettiVfx;

	[Space]
	[SerializeField]
	[Required] private StateDef defaultState;
	[Space]
	[SerializeField]
	[Required] private StateDef winState;

	/// <summary>
	/// Entity created in the game context only to carry the any-place listener; it is null before
	/// CreateListeners and after DestroyListeners, which OnEnable and OnDisable check.
	/// </summary>
	private GameEntity finishDataEventListener;

	/// <summary>
	/// OnEnable replays every existing place and the listener can report the same entity again, so
	/// this set stops a finisher's row from being rebuilt.
	/// </summary>
	private HashSet<GameEntity> showedFinishDatas;

	private RankService rankService;
	private List<CarTableRow> rows;
	private ResultScreenMainBehaviour mainBehaviour;
	private GameContext gameContext;
	private List<GameObject> vfxs;
	/// <summary>
	/// Kept so DestroyListeners can unhook the End handler from the first-place appear animation.
	/// </summary>
	private TrackEntry trackEntryTubesAnim;
	/// <summary>
	/// Player result entities that also carry a league; CreateRow reads the league from its single
	/// entity.
	/// </summary>
	private IGroup<GameEntity> playerFinishDataGroup;

	[Serializable]
	[InlineProperty]
	private class StateDef {

		[Required]
		[LabelWidth(80)] public VfxPathWithRoot idleVfx;
		[Required]
		[LabelWidth(80)]
		[ListDrawerSettings(DraggableItems = false, Expanded = true)] public VfxPathWithRoot[] tubeVfxs;
		[Required]
		[LabelWidth(80)] public GameObject ribbonRoot;
		[Required]
		[LabelWidth(80)] public SkeletonGraphic tubeAnimation;
	}

	#region IEventListener

	/// <summary>
	/// The listener is attached here only if the component is already enabled; otherwise OnEnable
	/// attaches it once this entity exists.
	/// </summary>
	public void CreateListeners(IEntity entity) {
		finishDataEventListener = Contexts.sharedInstance.game.CreateEntity();

		if (enabled) {
			finishDataEventListener.AddGameAnyPlaceListener(this);
		}
	}

	public void DestroyListeners() {
		finishDataEventListener.Destroy();
		finishDataEventListener = null;
		// The End handler is hooked only for a first-place finish, so the entry can be null.
		if (trackEntryTubesAnim == null) {
			return;
		}
		trackEntryTubesAnim.End -= TubesAnimation_OnEnd;
	}

	/// <summary>
	/// For place 3, the row at index 2 goes back to the pool and the new row takes index 2 and
	/// sibling position 2.
	/// </summary>
	public void OnAnyPlace(GameEntity entity, int value) {
		if (showedFinishDatas.Contains(entity)) {
			return;
		}
		int rowIndex = value - 1;
		ObjectPoolHelper.ReturnToPool(rows[rowIndex].gameObject);

		CarTableRow row = CreateRow(entity);

		rows[rowIndex] = row;
		// Every row but the last shows a divider, matching the placeholders from OnEnable.
		rows[rowIndex].SetDividerActive(rowIndex < rows.Count - 1);
		row.transform.SetSiblingIndex(rowIndex);

		// Tweens the scale from 0 up to its current 1, with an overshoot.
		row.transform.DOScale(0, 0.5f).From().SetEase(Ease.OutBack);


		if (entity.isPlayer) {
			SetPlayerPlaceLabelText(entity);

			placeImage.sprite = placeSprites[value - 1];

			// The ribbons are set first because the next three lines read
			// defaultState.ribbonRoot.activeSelf. Place 1 shows only the win ribbon and tubes, and
			// any other place shows only the default ones.
			defaultState.ribbonRoot.SetActive(value > 1);
			winState.ribbonRoot.SetActive(!defaultState.ribbonRoot.activeSelf);
			defaultState.tubeAnimation.gameObject.SetActive(defaultState.ribbonRoot.activeSelf);
			winState.tubeAnimation.gameObject.SetActive(winState.ribbonRoot.activeSelf);
			StateDef chosenPlayerState = value <= 1 ? winState : defaultState;

			chosenPlayerState.tubeAnimation.Initialize(false);
			// After first place, the tubes start in the looping hidden pose and appear is queued
			// with a 0.25 second delay. First place plays appear at once and waits for its end to
			// schedule the fire sounds.
			if (value > 1) {
				chosenPlayerState.tubeAnimation.AnimationState.SetAnimation(0, AnimHide, true);
				chosenPlayerState.tubeAnimation.AnimationState.AddAnimation(0, AnimAppear, false, 0.25f);
			}
			else {
				trackEntryTubesAnim = chosenPlayerState.tubeAnimation.AnimationState.SetAnimation(0, AnimAppear, false);
				trackEntryTubesAnim.End += TubesAnimation_OnEnd;
			}

			// On both paths the idle loop follows appear.
			chosenPlayerState.tubeAnimation.AnimationState.AddAnimation(0, AnimIdle, true, 0);
		}

		showedFinishDatas.Add(entity);
	}

	#endregion

	#region MonoBehaviour

	private void Awake() {
		showedFinishDatas = new HashSet<GameEntity>();
		rankService = Services.sharedInstance.RankService;
		rows = new List<CarTableRow>();
		mainBehaviour = GetComponent<ResultScreenMainBehaviour>();
		gameContext = Contexts.sharedInstance.game;
		vfxs = new List<GameObject>();
		playerFinishDataGroup = gameContext.GetGroup(GameMatcher
			.AllOf(GameMatcher.RaceResult, GameMatcher.Player, GameMatcher.Place, GameMatcher.League)
		);
	}

	private void OnEnable() {
		ObjectPool emptyRowPool = PoolManager.Instance.PoolForObject(emptyRowPrefab.gameObject);
		for (int i = 0; i < RowsCount; i++) {
			CarTableRow carTableRow = emptyRowPool.Pop().GetComponent<CarTableRow>();

			carTableRow.transform.SetParent(rowsRoot, false);
			carTableRow.transform.localScale = Vector3.one;
			carTableRow.transform.localPosition = Vector3.zero;

			carTableRow.Place = i + 1;
			carTableRow.SetDividerActive(i < 3);

			rows.Add(carTableRow);
		}


		// Replays finishers that already have a place before the listener is attached, so places
		// set earlier still fill their rows.
		GameEntity[] finishDatas = Contexts.sharedInstance.game.GetEntities(GameMatcher.Place);
		foreach (GameEntity finishDataEntity in finishDatas) {
			OnAnyPlace(finishDataEntity, finishDataEntity.place.value);
		}

		if (finishDataEventListener != null) {
			finishDataEventListener.AddGameAnyPlaceListener(this);
		}

		mainBehaviour.OnLeftPanelScaleEnd += MainBehaviour_OnLeftPanelScaleEnd;
	}

	private void OnDisable() {
		foreach (CarTableRow carTableRow in rows) {
			ObjectPoolHelper.ReturnToPool(carTableRow.gameObject);
		}
		rows.Clear();

		showedFinishDatas.Clear();

		if (finishDataEventListener != null) {
			finishDataEventListener.RemoveGameAnyPlaceListener(this);
		}

		foreach (GameObject vfx in vfxs) {
			ObjectPoolHelper.ReturnToPool(vfx);
		}
		vfxs.Clear();

		mainBehaviour.OnLeftPanelScaleEnd -= MainBehaviour_OnLeftPanelScaleEnd;
	}

	#endregion

	/// <summary>
	/// Pops a player or enemy row from the matching pool, resets its transform under rowsRoot, and
	/// fills in the place, the name, and the rank change for that place in the player's league and
	/// the active game mode.
	/// </summary>
	private CarTableRow CreateRow(GameEntity finishDataEntity) {
		int place = finishDataEntity.place.value;
		CarTableRow row = PoolManager.Instance
			.PoolForObject(finishDataEntity.isPlayer ? playerRowPrefab.gameObject : enemyRowPrefab.gameObject)
			.Pop().GetComponent<CarTableRow>();

		row.transform.SetParent(rowsRoot, false);
		row.transform.localPosition = Vector3.zero;
		row.transform.localScale = Vector3.one;
		row.Place = place;
		row.SetName(finishDataEntity.name.value);
		row.IsPlayer = finishDataEntity.isPlayer;
		// Needs exactly one player result entity with a league, because GetSingleEntity returns
		// null when there is none and throws when there is more than one.
		int league = playerFinishDataGroup.GetSingleEntity().league.value;

		row.SetRankDelta(rankService.GetRankDeltaForPlaceByLeague(league, place, gameContext.activeGameMode.value));
		return row;
	}

	private void SetPlayerPlaceLabelText(GameEntity finishDataEntity) {
		// Writes the place modulo 10; place 3 shows 3.
		playerPlaceLabel.text = $"第 {finishDataEntity.place.value % 10} 名";
	}

	/// <summary>
	/// Runs when the first-place appear animation ends and schedules the two fire sounds 2.5 and
	/// 2.8 seconds later.
	/// </summary>
	private void TubesAnimation_OnEnd(TrackEntry trackentry) {
		SoundService soundService = Services.sharedInstance.SoundService;

		Sequence dynamicsSequence = DOTween.Sequence();
		dynamicsSequence.InsertCallback(2.5f, () => {
			soundService.PlaySound("ui_gameresult_fire_from_pipes_start");
		});
		dynamicsSequence.InsertCallback(2.8f, () => {
			soundService.PlaySound("ui_gameresult_fire_from_pipes");
		});
	}

	private void MainBehaviour_OnLeftPanelScaleEnd() {
		// Returns early when no row is marked as the player's.
		CarTableRow playerRow = rows.Find(r => r.IsPlayer);

		if (playerRow == null) {
			return;
		}

		Sequence sequence = DOTween.Sequence();
		sequence
			.Append(playerRow.transform.DOScale(1.1f, 0.25f).SetEase(Ease.OutCubic))
			.Append(playerRow.transform.DOScale(1, 0.25f).SetEase(Ease.InCubic));

		// Every spawned effect is kept in vfxs so that OnDisable can return it to the pool.
		GameObject vfx = AssetPaths.CreatePooledGameObject(confettiVfx.path, confettiVfx.root);
		vfxs.Add(vfx);

		// Uses the same rule as OnAnyPlace: place 1 gets winState and any other place gets
		// defaultState.
		StateDef chosenPlayerState = playerRow.Place <= 1 ? winState : defaultState;

		vfx = AssetPaths.CreatePooledGameObject(chosenPlayerState.idleVfx.path, chosenPlayerState.idleVfx.root);
		vfxs.Add(vfx);

		foreach (VfxPathWithRoot tubeVfx in chosenPlayerState.tubeVfxs) {
			vfx = AssetPaths.CreatePooledGameObject(tubeVfx.path, tubeVfx.root);
			vfxs.Add(vfx);
		}

	}
}

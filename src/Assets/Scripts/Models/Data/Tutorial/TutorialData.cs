using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

// The tutorials and their steps. The first-time tutorials run in the order of `sequence`: the one reached is kept in prefs,
// its step only in memory (an interrupted tutorial starts again). The others are started on their own by GetFirstStepInfo.
[CreateAssetMenu(menuName = "Data/Tutorial/Tutorial Data", fileName = "Tutorial Data")]
public sealed class TutorialData : SerializedScriptableObject {
	const string KTutorialIndex = "K_TUTORIAL_INDEX";

	public sealed class TutorialStepInfo {
		public TutorialStepType type;
		public TutorialAnnouncerType announcer;
		[TextArea] public string speech;
		public CardType cardType;
	}

	public sealed class TutorialInfo {
		// The game state the tutorial starts in.
		public GameState state;
		public List<TutorialStepInfo> steps;
	}

	public List<TutorialType> sequence;
	public Dictionary<TutorialType, TutorialInfo> tutorials;

	static readonly TutorialStepInfo FinishInfo = new TutorialStepInfo { type = TutorialStepType.Finish };

	int step;

	int TutorialIndex {
		get { return Services.sharedInstance.PrefsService.GetInt(KTutorialIndex, 0); }
		set { Services.sharedInstance.PrefsService.SetInt(KTutorialIndex, value); }
	}

	public bool IsTutorialCompleted {
		get { return TutorialIndex >= sequence.Count; }
	}

	public TutorialType CurrentTutorialType {
		get { return IsTutorialCompleted ? TutorialType.None : sequence[TutorialIndex]; }
	}

	// GameState.None once every tutorial is done.
	public GameState State {
		get { return IsTutorialCompleted ? GameState.None : tutorials[CurrentTutorialType].state; }
	}

	public TutorialStepInfo CurrentTutorialInfo {
		get { return IsTutorialCompleted ? FinishInfo : tutorials[CurrentTutorialType].steps[step]; }
	}

	public TutorialStepType CurrentTutorial {
		get { return CurrentTutorialInfo.type; }
	}

	// Moves to the next step and gives its type; after the last step the tutorial is done (Finish) and the next one is current.
	public TutorialStepType NextTutorial {
		get {
			if (IsTutorialCompleted) {
				return TutorialStepType.Finish;
			}
			if (++step < tutorials[CurrentTutorialType].steps.Count) {
				return CurrentTutorial;
			}
			step = 0;
			TutorialIndex++;
			return TutorialStepType.Finish;
		}
	}

	public TutorialStepInfo GetFirstStepInfo(TutorialType type) {
		return tutorials[type].steps[0];
	}
}

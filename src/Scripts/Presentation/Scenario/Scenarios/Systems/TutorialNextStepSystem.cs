/*
 * Each frame, for every scenario flagged TutorialNextStep, pushes the next tutorial and the
 * current tutorial info from Data onto the game's unique tutorial entity. It then marks the
 * scenario finished.
 */
using Entitas;

    public sealed class TutorialNextStepSystem : IExecuteSystem
    {
        readonly GameContext gameContext;
        readonly IGroup<ScenarioEntity> tutorialNextStepActions;


        public TutorialNextStepSystem(Contexts contexts, Services services)
        {
            gameContext = contexts.game;
            tutorialNextStepActions = contexts.scenario.GetGroup(ScenarioMatcher.TutorialNextStep);
        }

        public void Execute()
        {
            foreach (ScenarioEntity entity in tutorialNextStepActions)
            {
                var gameData = gameContext.tutorialEntity;
                // When there is no tutorial entity the replacements are skipped, but the scenario
                // is still marked finished.
                gameData?.ReplaceTutorial(Data.Tutorial.NextTutorial);
                gameData?.ReplaceTutorialInfo(Data.Tutorial.CurrentTutorialInfo);
                entity.isFinished = true;
            }
        }
    }

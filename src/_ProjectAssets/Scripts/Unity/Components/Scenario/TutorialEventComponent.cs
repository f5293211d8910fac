/*
 * Analytics event name, sent once by SendScenarioTutorialEventSystem, which then finishes the
 * entity.
 */
using Entitas;

[Scenario] 
public sealed class TutorialEventComponent : IComponent
{
    public string name;
}

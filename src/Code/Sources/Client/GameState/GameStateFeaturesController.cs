/*
 * Holds Feature objects in five lists, one per UpdateType, and passes lifecycle calls on to them.
 * Subclasses fill the lists through the protected Add methods, and the subclasses shown do so in
 * their constructors. Initialize, TearDown and the two reactive-system toggles walk every list in
 * the order Fixed, Update, Late, Gizmos, CustomGui. Execute and Cleanup touch only the one list
 * chosen by their argument. Within a list, features run in the order they were added.
 */
using System.Collections.Generic;

public class GameStateFeaturesController
{
    /// <summary>
    /// Selects the list that Execute and Cleanup operate on; each member maps to exactly one of the
    /// five lists below.
    /// </summary>
    public enum UpdateType
    {
        Fixed,
        Update,
        Late,
        Gizmos,
        CustomGui
    }

    /// <summary>
    /// A feature added to two of these lists is initialized, torn down and toggled once for each
    /// list it is in.
    /// </summary>
    private List<Feature> fixedUpdateFeatures = new List<Feature>();
    private List<Feature> updateFeatures = new List<Feature>();
    private List<Feature> lateUpdateFeatures = new List<Feature>();
    private List<Feature> onDrawGizmosFeatures = new List<Feature>();
    private List<Feature> onCustomGuiFeatures = new List<Feature>();

    public GameStateFeaturesController()
    {
    }

    /// <summary>
    /// Features registered for fixed update are initialized before those for regular update, and so
    /// on down the list order; features added after this call are not initialized by it.
    /// </summary>
    public void Initialize()
    {
        foreach(Feature feature in fixedUpdateFeatures)
            feature.Initialize();

        foreach(Feature feature in updateFeatures)
            feature.Initialize();

        foreach(Feature feature in lateUpdateFeatures)
            feature.Initialize();

        foreach (Feature feature in onDrawGizmosFeatures)
            feature.Initialize();

        foreach (Feature feature in onCustomGuiFeatures)
            feature.Initialize();
    }

    /// <summary>
    /// Runs Execute on each feature of the chosen list in registration order; for example,
    /// Execute(UpdateType.Late) touches only features added with AddLateUpdateFeature.
    /// </summary>
    public void Execute(UpdateType updateType)
    {
        // Starts as null, so an UpdateType value outside the five named members (such as a cast
        // integer) leaves it null and the foreach below throws NullReferenceException.
        List<Feature> features = null;
        switch(updateType)
        {
            case UpdateType.Fixed:
                features = fixedUpdateFeatures;
                break;

            case UpdateType.Update:
                features = updateFeatures;
                break;

            case UpdateType.Late:
                features = lateUpdateFeatures;
                break;

            case UpdateType.Gizmos:
                features = onDrawGizmosFeatures;
                break;

            case UpdateType.CustomGui:
                features = onCustomGuiFeatures;
                break;
        }

        // Adding a feature to this same list from inside a feature's Execute would invalidate the
        // enumerator and throw InvalidOperationException.
        foreach(Feature feature in features)
            feature.Execute();
    }

    /// <summary>
    /// Picks the list the same way Execute does but calls Cleanup, so each phase's features are
    /// cleaned up only by a call for that phase.
    /// </summary>
    public void Cleanup(UpdateType updateType)
    {
        List<Feature> features = null;
        switch(updateType)
        {
            case UpdateType.Fixed:
                features = fixedUpdateFeatures;
                break;

            case UpdateType.Update:
                features = updateFeatures;
                break;

            case UpdateType.Late:
                features = lateUpdateFeatures;
                break;

            case UpdateType.Gizmos:
                features = onDrawGizmosFeatures;
                break;

            case UpdateType.CustomGui:
                features = onCustomGuiFeatures;
                break;
        }

        foreach(Feature feature in features)
            feature.Cleanup();
    }

    /// <summary>
    /// Mirrors Initialize across all five lists in the same order; the lists are not cleared, so
    /// every feature stays registered afterwards.
    /// </summary>
    public void TearDown()
    {
        foreach(Feature feature in fixedUpdateFeatures)
            feature.TearDown();

        foreach(Feature feature in updateFeatures)
            feature.TearDown();

        foreach(Feature feature in lateUpdateFeatures)
            feature.TearDown();

        foreach (Feature feature in onDrawGizmosFeatures)
            feature.TearDown();

        foreach (Feature feature in onCustomGuiFeatures)
            feature.TearDown();
    }

    public void ActivateReactiveSystems()
    {
        foreach(Feature item in fixedUpdateFeatures)
            item.ActivateReactiveSystems();

        foreach(Feature item in updateFeatures)
            item.ActivateReactiveSystems();

        foreach(Feature item in lateUpdateFeatures)
            item.ActivateReactiveSystems();

        foreach (Feature feature in onDrawGizmosFeatures)
            feature.ActivateReactiveSystems();

        foreach (Feature feature in onCustomGuiFeatures)
            feature.ActivateReactiveSystems();
    }

    public void DeactivateReactiveSystems()
    {
        foreach(Feature item in fixedUpdateFeatures)
            item.DeactivateReactiveSystems();

        foreach(Feature item in updateFeatures)
            item.DeactivateReactiveSystems();

        foreach(Feature item in lateUpdateFeatures)
            item.DeactivateReactiveSystems();

        foreach (Feature feature in onDrawGizmosFeatures)
            feature.DeactivateReactiveSystems();

        foreach (Feature feature in onCustomGuiFeatures)
            feature.DeactivateReactiveSystems();
    }

    /// <summary>
    /// No null or duplicate check is made: a null entry throws only when a lifecycle method reaches
    /// it, and a duplicate runs twice.
    /// </summary>
    protected void AddFixedUpdateFeature(Feature feature)
    {
        fixedUpdateFeatures.Add(feature);
    }

    protected void AddUpdateFeature(Feature feature)
    {
        updateFeatures.Add(feature);
    }

    protected void AddLateUpdateFeature(Feature feature)
    {
        lateUpdateFeatures.Add(feature);
    }

    protected void AddOnDrawGizmosFeature(Feature feature)
    {
        onDrawGizmosFeatures.Add(feature);
    }

    protected void AddCustomGuiFeature(Feature feature)
    {
        onCustomGuiFeatures.Add(feature);
    }
}

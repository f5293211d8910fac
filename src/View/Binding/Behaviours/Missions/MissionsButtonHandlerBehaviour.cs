/*
 * Reparents mission buttons. A listener entity in the mission context receives any-button events,
 * and the view of each event's entity is placed under buttonRoot.
 */
using Entitas;
using UnityEngine;

public sealed class MissionsButtonHandlerBehaviour : MonoBehaviour, IEventListener, IAnyButtonListener
{
	[SerializeField]
	private RectTransform buttonRoot;

	MissionEntity missionListener;

	public void CreateListeners(IEntity entity)
	{
        missionListener = Contexts.sharedInstance.mission.CreateEntity();
        missionListener.AddAnyButtonListener(this);
    }

	public void DestroyListeners()
	{
        missionListener.RemoveAnyButtonListener(this, true);
        missionListener.Destroy();
    }

    public void OnAnyButton(MissionEntity entity)
    {
		// Entities without a view have nothing to reparent.
		if (!entity.hasView)
        {
            return;
        }

        // Passing false keeps the local position, rotation and scale, so the button is laid out
        // relative to the root.
        entity.view.value.SetParent(buttonRoot, false);
    }
}

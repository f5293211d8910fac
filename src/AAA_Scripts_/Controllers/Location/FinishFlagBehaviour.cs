/*
 * Keeps the finish flag positioned on a moving location chunk. Setup marks the location context as
 * having a finish flag, stores the flag's offset from this chunk on the shared flag entity, and
 * listens to position changes of both the chunk and the flag entity. A chunk move recomputes the
 * flag position from that offset, while a flag move sets it directly.
 */
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public class FinishFlagBehaviour : MonoBehaviour, IEventListener, ILocationPositionListener
{
    [SerializeField, Required]
    private Transform flagRoot;
    
    private LocationContext locationContext;
    private LocationEntity chunkEntity;
    private LocationEntity flagEntity;

    public void CreateListeners(IEntity entity)
    {
        chunkEntity = (LocationEntity) entity;
        chunkEntity.AddLocationPositionListener(this);

        locationContext = Contexts.sharedInstance.location;

        locationContext.isFinishFlag = true;
        flagEntity = locationContext.finishFlagEntity;

        flagEntity.AddLocationPositionListener(this);
        // The offset is kept in this transform's local space, so it stays valid wherever the chunk
        // moves.
        flagEntity.AddRelativePosition(transform.InverseTransformPoint(flagRoot.position));
        // The chunk's local position plus the offset, turned back into world space, gives the flag
        // entity its first position.
        flagEntity.ReplacePosition(transform.TransformPoint(transform.InverseTransformPoint(chunkEntity.position.value) + flagEntity.relativePosition.value));
    }

    public void DestroyListeners()
    {
        flagEntity.RemoveLocationPositionListener(this);
        locationContext.isFinishFlag = false;
        flagEntity = null;
        chunkEntity.RemoveLocationPositionListener(this);
    }

    public void OnPosition(LocationEntity entity, Vector3 value)
    {
        if (entity == chunkEntity)
        {
            // Same calculation as in CreateListeners, using the chunk's new position.
            flagRoot.position = transform.TransformPoint(transform.InverseTransformPoint(value) + flagEntity.relativePosition.value);
        }
        else if (entity == flagEntity)
        {
            flagRoot.position = value;
        }
    }
}

/*
 * Makes decorative wheel parts follow a physics wheel. Awake records, for each child of the
 * rotation and static roots, its world offset from the wheel rigidbody. Update puts each active
 * part at the wheel position plus that offset. While a cars motion world exists, it also spins the
 * rotation parts around z by that world's speed; static parts only follow position.
 */
using UnityEngine;


public class WheelSynchronization : MonoBehaviour
{
    [SerializeField] private Rigidbody2D rigidWheel;
    [SerializeField] private Transform rotationElementsRoot;
    [SerializeField] private Transform staticElementsRoot;

    /// <summary>
    /// Awake overwrites this with the children of rotationElementsRoot when that root is set.
    /// </summary>
    [SerializeField] private Transform[] rotationTransforms;
    private Vector3[] offsetRotationTransforms;
    private Transform[] staticTransforms;
    private Vector3[] offsetStaticTransforms;
    private MotionContext motionContext;



	private void Awake()
	{
        if (rotationElementsRoot != null)
        {
            CalculateSynchElements(rotationElementsRoot, out rotationTransforms, out offsetRotationTransforms);
        }

        if (staticElementsRoot != null)
        {
            CalculateSynchElements(staticElementsRoot, out staticTransforms, out offsetStaticTransforms);
        }

        motionContext = Contexts.sharedInstance.motion;
    }

	private void Update()
	{
        if (rotationTransforms != null)
        {
            for(int t = 0; t < rotationTransforms.Length; t++)
            {
                if (rotationTransforms[t].gameObject.activeSelf)
                {
                    // The offset is a fixed world-space vector, so parts keep their placement
                    // relative to the wheel's position but do not orbit with the rigidbody's
                    // rotation.
                    rotationTransforms[t].position = rigidWheel.transform.position + offsetRotationTransforms[t];
                }
            }
        }

        if (staticTransforms != null)
        {
            for (int t = 0; t < staticTransforms.Length; t++)
            {
                if (staticTransforms[t].gameObject.activeSelf)
                {
                    staticTransforms[t].position = rigidWheel.transform.position + offsetStaticTransforms[t];
                }
            }
        }

        // Without a cars motion world, parts still follow position but do not spin.
        if(motionContext.hasCarsMotionWorld)
        {
            if (rotationTransforms != null)
            {
                float deltaTime = Time.deltaTime;
                for (int t = 0; t < rotationTransforms.Length; t++)
                {
                    if (rotationTransforms[t].gameObject.activeSelf)
                    {
                        // Speed times the time scale (1 when the entity has none), multiplied by
                        // 60 and deltaTime: speed 2, time scale 1 and deltaTime 1/60 subtract 2
                        // degrees from each part's z angle per frame.
                        var dSpeed = motionContext.carsMotionWorld.speed * (motionContext.carsMotionWorldEntity.hasTimeScale ? motionContext.carsMotionWorldEntity.timeScale.value : 1.0f);
                        dSpeed *= 60.0f;
                        rotationTransforms[t].eulerAngles = rotationTransforms[t].eulerAngles - Vector3.forward * dSpeed * deltaTime;
                    }
                }
            }
        }
    }

    private void CalculateSynchElements(Transform elemetsRoot, out Transform[] synchElemetsTransforms, out Vector3[] offsetElements)
    {
        var listSynchElements = new System.Collections.Generic.List<Transform>();
        var listOffsetElements = new System.Collections.Generic.List<Vector3>();
        for (int e = 0; e < elemetsRoot.childCount; e++)
        {
            listSynchElements.Add(elemetsRoot.GetChild(e).GetComponent<Transform>());
            // Offsets come from world positions at Awake, so the scene layout at that moment
            // defines where each part stays.
            listOffsetElements.Add(listSynchElements[e].position - rigidWheel.transform.position);
        }

        synchElemetsTransforms = listSynchElements.ToArray();
        offsetElements = listOffsetElements.ToArray();
    }
}

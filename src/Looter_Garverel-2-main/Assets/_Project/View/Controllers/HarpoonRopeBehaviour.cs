/*
 * Draws a harpoon rope as a sagging, swaying line from this object to the hook's transform.
 * CreateListeners resolves the ability entity tied to the hook and subscribes to its transform,
 * and OnTransform stores that endpoint. From then on, Update turns the current distance into a
 * point count, sag, sway and frequency through the curves, then calls Animate to rebuild the line
 * points. Nothing is updated before an endpoint arrives.
 */
using Entitas;
using UnityEngine;

public sealed class HarpoonRopeBehaviour : MonoBehaviour, IEventListener, ITransformListener
    {
        [SerializeField]
        private LineRenderer line;

        [Space]
        [Header("Controller settings")]
        [SerializeField]
        [Range(0.0f, 10.0f)]
        private float lengthPerSegment;
        [SerializeField]
        private AnimationCurve sagLengthCurve;
        [SerializeField]
        private AnimationCurve swayLengthCurve;
        [SerializeField]
        private AnimationCurve frequencyLengthCurve;

        private Vector3 vectorFromStartToEnd;
        private Vector3 sagDirection;
        private float swayValue;
        private Transform endPointTransform;
        private AbilityEntity harpoonHook;

        [SerializeField]
        private int pointsInLineRenderer = 5;
        [SerializeField]
        private float sagAmplitude = 1.0f;
        [SerializeField]
        private float swayMultiplier = 1.0f;
        [SerializeField]
        private float swayXMultiplier = 1.0f;
        [SerializeField]
        private float swayYMultiplier = 0.5f;
        [SerializeField]
        private float swayFrequency = 1.0f;


        private void Awake()
        {
            // The line starts with two points until Update sets the real count.
            line.positionCount = 2;

            // Sag points along gravity. Sway begins at a random phase in roughly [0, π).
            sagDirection = Physics.gravity.normalized;
            swayValue = Random.Range(0.0f, 3.14f);
        }

        private void Update()
        {
            if (endPointTransform != null)
            {
                var distance = (transform.position - endPointTransform.position).magnitude;
                // The count is clamped to at least two points so that progress never divides by
                // zero. For example, distance 7 with lengthPerSegment 2 gives ceil(3.5) = 4
                // points.
                var segments = Mathf.Clamp(Mathf.CeilToInt(distance / lengthPerSegment), 2, int.MaxValue);
                
                pointsInLineRenderer = segments;
                // The curves are evaluated with the world distance, so their time axis is in world
                // units.
                sagAmplitude = sagLengthCurve.Evaluate(distance);
                swayYMultiplier = swayLengthCurve.Evaluate(distance);
                swayFrequency = frequencyLengthCurve.Evaluate(distance);

                Animate();
            }

        }

        public void CreateListeners(IEntity entity)
        {
            AbilityEntity hook = (AbilityEntity)entity;

            // The hook entity passed in is resolved through the ability service to the ability
            // entity whose transform supplies the endpoint.
            harpoonHook = Services.sharedInstance.CarsAbilityService.GetAbilityEntityByAbilityHandler(hook);

            harpoonHook.AddTransformListener(this);
        }

        public void DestroyListeners() { }


        public void OnTransform(AbilityEntity entity, Transform value)
        {
            endPointTransform = value;
        }

        private void Animate()
        {
            if (!endPointTransform)
            {
                Debug.LogError("No Endpoint Transform assigned to Cable_Procedural component attached to " + gameObject.name);
            }
            else
            {
                vectorFromStartToEnd = endPointTransform.position - transform.position;

                // A zero-length vector cannot be normalised into a facing, so Vector3.right is
                // used when both ends coincide.
                if (Mathf.Approximately(vectorFromStartToEnd.magnitude, 0.0f))
                    vectorFromStartToEnd = Vector3.right;

                transform.forward = vectorFromStartToEnd.normalized; //Make z look towards EndPoint
            }

            var i = 0;
            // The phase advances by frequency times frame time and wraps within [0, 2π]. A
            // negative frequency wraps it from below 0 back to 2π.
            swayValue += swayFrequency * Time.deltaTime;

            if (swayValue > Mathf.PI*2)
                swayValue = 0.0f;

            if (swayValue < 0.0f)
                swayValue = (Mathf.PI *2);

            line.positionCount = pointsInLineRenderer;

            for (; i < pointsInLineRenderer; i++)
            {
                // progress runs from 0 to 1 along the rope. With 4 points it is 0, 1/3, 2/3 and 1.
                var progress = (float)i / (pointsInLineRenderer - 1);

                // This weight is 0 at both ends and 1 in the middle, so the ends stay pinned and
                // the midpoint sags and sways most.
                var currentSag = Mathf.Sin(progress * Mathf.PI);

                var vectorToConstantPoint = vectorFromStartToEnd * progress;

                var sagVector = sagDirection * sagAmplitude;

                // Sway is built in the rope's local frame. X swings with the sine of the phase,
                // while Y moves at twice that frequency and is halved.
                var localDirection = new Vector3(Mathf.Sin(swayValue) * swayXMultiplier, Mathf.Cos(swayValue*2 + Mathf.PI) * 0.5f * swayYMultiplier, 0);

                // TransformDirection maps the sway into world space using the forward that was set
                // towards the endpoint.
                var direction = transform.TransformDirection(localDirection);

                var swayVector = swayMultiplier * direction;

                // Each point lies on the straight start-to-end line, offset by sway plus sag, both
                // scaled by the sine weight.
                var position = transform.position + vectorToConstantPoint + (swayVector + Vector3.ClampMagnitude(sagVector, sagAmplitude)) * currentSag;

                line.SetPosition(i, position);
            }
        }
    }

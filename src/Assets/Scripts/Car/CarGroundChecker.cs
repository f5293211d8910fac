/*
 * Casts rays straight down against the ground layer each physics step: one from each wheel and one
 * from the car body. It exposes the hits as read-only flags that other car behaviours read. The
 * ray lengths are computed once in Awake from the wheel radii and from the body's starting height
 * above the front wheel, so they match the pose the car has when it spawns.
 */
using UnityEngine;

public class CarGroundChecker : MonoBehaviour
{
    public const float INCREASE_VALUE_RAY_DIST_CHECK_WHEEL = 0.25f;
    public const float INCREASE_VALUE_RAY_DIST_CHECK_BODY = 0.5f;

    [SerializeField] private Rigidbody2D carRigidbody;
    [SerializeField] private Rigidbody2D frontWheelRigidbody;
    [SerializeField] private Rigidbody2D backWheelRigidbody;

    [SerializeField] private PolygonCollider2D carBodyCollider;
    [SerializeField] private CircleCollider2D frontWheelCircleCollider2D;
    [SerializeField] private CircleCollider2D backWheelCircleCollider2D;

    private float distanceRayFrontWheel;
    private float distanceRayBackWheel;
    private float distanceRayBody;

    public Rigidbody2D CarRigid => carRigidbody;

    public bool IsGroundedCar { get; private set; }
    public bool IsFrontWheelOnGround { get; private set; }
    public bool IsBackWheelOnGround { get; private set; }
    public bool IsFrontOrBackWheelOnGround { get; private set; }

    private void Awake()
    {
        // Each wheel ray reaches 0.25 past the wheel's edge; for example, a radius of 0.5 gives a
        // 0.75 ray from the wheel centre.
        distanceRayFrontWheel = frontWheelCircleCollider2D.radius + INCREASE_VALUE_RAY_DIST_CHECK_WHEEL;
        distanceRayBackWheel = backWheelCircleCollider2D.radius + INCREASE_VALUE_RAY_DIST_CHECK_WHEEL;
        // Body ray length is the vertical gap from body to front wheel, plus half a wheel radius,
        // plus 0.5; for example, body y 1.2, wheel y 0.4 and radius 0.4 give 0.8 + 0.2 + 0.5 =
        // 1.5.
        distanceRayBody = carRigidbody.position.y - frontWheelRigidbody.position.y + (frontWheelCircleCollider2D.radius / 2f) + INCREASE_VALUE_RAY_DIST_CHECK_BODY;
    }

    private void FixedUpdate()
    {
        IsFrontWheelOnGround = Physics2D.Raycast(frontWheelRigidbody.transform.position, Vector2.down, distanceRayFrontWheel, LayerManager.GroundMask);
        IsBackWheelOnGround = Physics2D.Raycast(backWheelRigidbody.transform.position, Vector2.down, distanceRayBackWheel, LayerManager.GroundMask);
        // The != makes this true only when exactly one wheel touches ground; both grounded or both
        // airborne give false.
        IsFrontOrBackWheelOnGround = IsFrontWheelOnGround != IsBackWheelOnGround;

        IsGroundedCar = Physics2D.Raycast(carRigidbody.position, Vector2.down, distanceRayBody, LayerManager.GroundMask);

        // These debug rays show only in the Scene view or with gizmos enabled.
        Debug.DrawRay(frontWheelRigidbody.transform.position, Vector2.down * distanceRayFrontWheel);
        Debug.DrawRay(backWheelRigidbody.transform.position, Vector2.down * distanceRayBackWheel);
        Debug.DrawRay(carRigidbody.position, Vector2.down * distanceRayBody);
    }
}

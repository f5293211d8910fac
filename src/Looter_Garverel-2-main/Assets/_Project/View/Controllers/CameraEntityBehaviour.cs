/*
 * On start, registers this camera as a new entity in the shared camera context, flagging whether
 * it is the main camera and storing its position, then gives that entity to the view on the same
 * object.
 */
using UnityEngine;

[RequireComponent(typeof(Camera), typeof(UnityView))]
public class CameraEntityBehaviour : MonoBehaviour
{
	void Start()
	{
		Camera cameraComponent = GetComponent<Camera>();
		CameraContext cameraContext = Contexts.sharedInstance.camera;

		CameraEntity entity = cameraContext.CreateEntity();

		entity.isMain = Camera.main == cameraComponent;
		entity.AddCamera(cameraComponent);
		entity.AddPosition(transform.position);

		IView view = gameObject.GetComponent<IView>();

		if (view != null)
			view.InitializeView(cameraContext, entity);
	}
}

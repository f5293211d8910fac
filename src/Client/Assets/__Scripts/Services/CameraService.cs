/*
 * Provides perspective-camera geometry and camera shakes, and owns a culling controller built on
 * the main camera, which OnDestroy disposes. GetEdgeBoundZDepth finds how far back the camera must
 * sit to fit a rectangle, and GetFrustumEdges finds the points where the view's side edges meet a
 * given depth. Both rely on GetRadianFOV to widen the vertical field of view by the aspect ratio.
 */
using Entitas;
using DG.Tweening;
using UnityEngine;

public sealed class CameraService : Service
{
	public struct CameraEdges
	{
		public Vector3 leftEdge;
		public Vector3 rightEdge;
		public Vector3 upEdge;
		public Vector3 downEdge;
	}
	
	public CullingController CullingController { get; private set; }
	
	public CameraService(Contexts contexts) : base(contexts)
	{
		CullingController = new CullingController(Camera.main);
	}

	public float GetEdgeBoundZDepth(Vector3 leftEdge, Vector3 rightEdge, Vector3 bottomEdge, Vector3 topEdge, Vector2 planePosition, Camera perspectiveCamera)
	{
		//Assuming the relevant edge of the plane is directly in the center of that side of the quad:
		var fovWidth = GetRadianFOV(perspectiveCamera, true);
		// Uses the larger of the two half-widths around planePosition so that an off-centre plane
		// still fits on both sides. Distance is the half-width divided by the tangent of half the
		// FOV; for example, a half-width of 5 at a 90° FOV gives 5.
		var halfPlaneWidth = Mathf.Max(planePosition.x - leftEdge.x, rightEdge.x - planePosition.x);
		var hWidth = halfPlaneWidth / Mathf.Tan(fovWidth / 2);

		var fovHeight = perspectiveCamera.fieldOfView * Mathf.Deg2Rad; //<-- In perspective mode, the pure FOV is used for vertical, with the horizontal FOV being a function of the aspect ratio.
		var halfPlaneHeight = Mathf.Max(planePosition.y - bottomEdge.y, topEdge.y - planePosition.y);
		var hHeight = halfPlaneHeight / Mathf.Tan(fovHeight / 2);

		//Take whichever calculation results in a further distance:
		return -Mathf.Max(hHeight, hWidth);
	}

	public void GetFrustumEdges(Camera camera, float zDepth, out CameraEdges cameraEdges)
	{
		cameraEdges = new CameraEdges();
		
		var radianFOV = GetRadianFOV(camera, true);
		cameraEdges.leftEdge
			= camera.transform.position
			+ camera.transform.forward * zDepth
			+ -camera.transform.right * zDepth * Mathf.Tan(radianFOV / 2);
		cameraEdges.rightEdge
			= camera.transform.position
			+ camera.transform.forward * zDepth
			+ camera.transform.right * zDepth * Mathf.Tan(radianFOV / 2);

		radianFOV = GetRadianFOV(camera, false);
		cameraEdges.upEdge
			= camera.transform.position
			+ camera.transform.forward * zDepth
			+ camera.transform.up * zDepth * Mathf.Tan(radianFOV / 2);
		cameraEdges.downEdge
			= camera.transform.position
			+ camera.transform.forward * zDepth
			+ -camera.transform.up * zDepth * Mathf.Tan(radianFOV / 2);
	}

	public void OnDestroy()
	{
		CullingController.Dispose();
	}

	public void CreateShake(ShakeType shakeType)
	{
		// The tween reads and writes this entity's Position component, which is added with a zero
		// value.
		var data = Data.Shakes.shakes[shakeType];
		var shakeEntity = Contexts.sharedInstance.camera.CreateEntity();
		Tweener tweener = DOTween.Shake(
			() => shakeEntity.position.value, 
			pos => shakeEntity.ReplacePosition(pos), 
			data.duration, data.strength, data.vibrato, data.randomness, true, true);

		shakeEntity.AddTweener(tweener);
		shakeEntity.AddPosition(Vector3.zero);
	}

	float GetRadianFOV(Camera camera, bool isHorizontal)
	{
		// The vertical FOV is used as is; for the horizontal FOV, the tangent of the half-angle is
		// scaled by the aspect ratio, so 60° at 16:9 gives about 91.5°.
		return 2 * Mathf.Atan(Mathf.Tan(camera.fieldOfView * Mathf.Deg2Rad / 2) * (isHorizontal ? camera.aspect : 1));
	}
}

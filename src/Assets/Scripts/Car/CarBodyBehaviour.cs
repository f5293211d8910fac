using Entitas;
using UnityEngine;

// The race car's body: the car's object follows the car's position; its body (a child with the car's rigidbody, which
// jumps, rolls and takes impulses) is the car's BodyPosition and BodyRotationRoot for the code.
public sealed class CarBodyBehaviour : MonoBehaviour, IEventListener, ICarPositionListener, IPositionProvider {
	[SerializeField] private Rigidbody2D body;

	private CarEntity carEntity;

	public void CreateListeners(IEntity entity) {
		carEntity = (CarEntity)entity;
		carEntity.AddCarPositionListener(this);
		carEntity.ReplaceBodyPosition(this);
		carEntity.ReplaceBodyRotationRoot(body.gameObject);
	}

	public void DestroyListeners() {
		carEntity.RemoveCarPositionListener(this);
	}

	public void OnPosition(CarEntity entity, Vector3 value) {
		transform.position = value;
	}

	public Vector3 GetPosition() {
		return body.transform.position;
	}

	public Transform GetRoot() {
		return body.transform;
	}
}

using Entitas;
using UnityEngine;

// The race car's body: it follows the car's position and gives it to the code as the car's BodyPosition.
public sealed class CarBodyBehaviour : MonoBehaviour, IEventListener, ICarPositionListener, IPositionProvider {
	private CarEntity carEntity;

	public void CreateListeners(IEntity entity) {
		carEntity = (CarEntity)entity;
		carEntity.AddCarPositionListener(this);
		carEntity.ReplaceBodyPosition(this);
	}

	public void DestroyListeners() {
		carEntity.RemoveCarPositionListener(this);
	}

	public void OnPosition(CarEntity entity, Vector3 value) {
		transform.position = value;
	}

	public Vector3 GetPosition() {
		return transform.position;
	}

	public Transform GetRoot() {
		return transform;
	}
}

/*
 * Shows the collection image for a car cell. When this cell's car gets a type, it looks up the car
 * data and applies the collection sprite at its native size. Type events of other cars are
 * ignored, since the listener hears every car.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public sealed class CollectionShellCellImageBehaviour : MonoBehaviour, IEventListener,
    IAnyCarTypeListener
{
    [SerializeField]
    private Image image;

    private CarEntity carEntity;


    public void CreateListeners(IEntity entity)
    {
        carEntity = (CarEntity) entity;
        carEntity.AddAnyCarTypeListener(this);
    }

    public void DestroyListeners()
    {
        carEntity.RemoveAnyCarTypeListener(this, true);
    }


    public void OnAnyCarType(CarEntity entity, CarType value)
    {
        if(carEntity != entity)
            return;
        
        var data = Data.Cars.GetCarData(value);
        CarVisualInfo carVisual = data.Visual;
        
        image.sprite = carVisual.collectionImage;
        // Resizes the image rect to the sprite's pixel size, so differently sized car images keep
        // their proportions.
        image.SetNativeSize();
    }
}

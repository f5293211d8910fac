/*
 * Sets a car cell's title to the name from the car data whenever this cell's car gets a type; type
 * events of other cars are ignored.
 */
using Entitas;
using TMPro;
using UnityEngine;

public sealed class CollectionShellCellTitleBehaviour : MonoBehaviour, IEventListener,
    IAnyCarTypeListener
{
    [SerializeField]
    private TextMeshProUGUI text;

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
        
        text.text = Data.Cars.GetCarData(value).name;
    }
}

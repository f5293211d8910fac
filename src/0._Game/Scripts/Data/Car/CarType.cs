/// <summary>
/// Lists 24 car kinds numbered 0 to 23 in order. MonsterTruck is 0, so unset fields read as
/// MonsterTruck, and inserting a member renumbers every later car.
/// </summary>
public enum CarType
{

    MonsterTruck,
    Hummer,
    FoodTruck,
    HotRod,
    Beetle,
    Tron,
    FireTruck,
    Police,
    Campervan,
    Delorean,
    SchoolBus,
    Trailer,
    Ghost,
    Mach,
    Turtle,
    Ambulance,
    Bee,
    Lamborghini,
    Taxi,
    Breaker,
    Bison,
    TwinTurbo,
    Interceptor,
    FernarioCar,

}

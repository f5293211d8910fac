/// <summary>
/// Groups mini bank cell creation, cell teardown and shop time reduction into one feature, run in
/// that order.
/// </summary>
public sealed class BankSystems : Feature
{
    public BankSystems(Contexts contexts, Services services) : base()
    {
        Add(new CreateMiniBankCellsSystem(contexts, services));
        Add(new DestroyBankCellsSystem(contexts, services));
        Add(new ReduceShopTimeSystem(contexts, services));
    }
}

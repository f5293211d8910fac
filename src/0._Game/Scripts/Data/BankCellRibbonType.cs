/// <summary>
/// Lists bank cell ribbon choices; None is 0, which unset fields default to.
/// </summary>
public enum BankCellRibbonType
{
    None,
    MostPopular,
    BestValue
}

/// <summary>
/// Groups three strings, one each for money, ability and shell.
/// </summary>
public struct ChestSizeCardPath
{
    public string money;
    public string ability;
    public string shell;
}

/// <summary>
/// Callback that receives a UI entity and its new text string.
/// </summary>
public interface ITextListener 
{
    void OnText(UiEntity entity, string value);
}

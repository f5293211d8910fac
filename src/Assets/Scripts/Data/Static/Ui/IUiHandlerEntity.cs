/// <summary>
/// Accessors to test, add, replace or remove a handler that references a UI entity.
/// </summary>
public interface IUiHandlerEntity {
    UiHandlerComponent uiHandler { get; }
    bool hasUiHandler { get; }

    void AddUiHandler(UiEntity newHandler);

    void ReplaceUiHandler(UiEntity newHandler);

    void RemoveUiHandler();
}

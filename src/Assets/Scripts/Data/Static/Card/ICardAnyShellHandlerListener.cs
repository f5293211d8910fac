using UnityEngine;

/// <summary>
/// Callback OnAnyShellHandler, giving a CardEntity and a ShellEntity as handler.
/// </summary>
public interface ICardAnyShellHandlerListener {
    void OnAnyShellHandler(CardEntity entity, ShellEntity handler);
}

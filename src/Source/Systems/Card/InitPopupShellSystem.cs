/*
 * When a UI entity gets both Popup and ShellHandler and the popup is ShellDust, this system
 * creates a shell entity. The new entity copies the handled shell's type and level, takes the
 * popup's shell asset, gets a UiHandler pointing back to the UI entity and is flagged PoolView.
 */
using System.Collections.Generic;
using Entitas;

public sealed class InitPopupShellSystem : ReactiveSystem<UiEntity> {
  readonly ShellContext shellContext;

  public InitPopupShellSystem(Contexts contexts, Services services) : base(contexts.ui) {
    shellContext = contexts.shell;
  }

  protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
    return context.CreateCollector(
      UiMatcher.AllOf(UiMatcher.Popup, UiMatcher.ShellHandler));
  }

  /// <summary>
  /// Filter checks the components again, since they can be removed between collection and Execute.
  /// </summary>
  protected override bool Filter(UiEntity entity) {
    return entity.hasPopup && entity.popup.type == PopupType.ShellDust
      && entity.hasShellHandler;
  }

  protected override void Execute(List<UiEntity> entities) {
    foreach (var e in entities) {
      var shell = e.shellHandler.handler;
      var shellEntity = shellContext.CreateEntity();
      shellEntity.AddShell(shell.shell.value);
      shellEntity.AddLevel(shell.level.value);
      shellEntity.AddAsset(Data.Assets.popups[PopupType.ShellDust].elements[ScreenElementType.Shell]);

      shellEntity.AddUiHandler(e);

      shellEntity.isPoolView = true;
    }
  }
}

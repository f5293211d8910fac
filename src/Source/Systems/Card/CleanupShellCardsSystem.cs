/*
 * Destroys the cards tied to a shell entity once that entity loses its Shell component. Every card
 * holding both Card and ShellHandler, such as those from InitScrollShellCardsSystem and
 * InitSlotShellCardsSystem, is compared with each removed shell entity, and matching cards are
 * flagged isDestroyed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CleanupShellCardsSystem : ReactiveSystem<ShellEntity> {
  readonly CardContext cardContext;
  readonly IGroup<CardEntity> shellCards;

  public CleanupShellCardsSystem(Contexts contexts, Services services) : base(contexts.shell) {
    cardContext = contexts.card;
    shellCards = contexts.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.ShellHandler));
  }

  protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
    return context.CreateCollector(ShellMatcher.AllOf(ShellMatcher.Shell)
      .Removed());
  }

  protected override bool Filter(ShellEntity entity) {
    return !entity.hasShell;
  }

  protected override void Execute(List<ShellEntity> entities) {
    foreach (var e in entities) {
      foreach (var c in shellCards) {
        if (c.shellHandler.handler.Equals(e)) {
          c.isDestroyed = true;
        }
      }
    }
  }
}

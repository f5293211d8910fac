/*
 * Gathers the shell context's event systems into one Entitas feature. These cover empty shells,
 * levels, new shells and prices, quantities, selection, shirts, shop card and slot handlers, and
 * UI handlers. Each execution runs them in the order they are added. Moving a line changes which
 * listeners are told first about changes made in the same pass.
 */
using Entitas;

public sealed class ShellEventSystems : Feature
{
    public ShellEventSystems(Contexts contexts)
    {
        Add(new AnyEmptyShellsEventSystem(contexts));
        Add(new AnyEmptyShellsRemovedEventSystem(contexts));
        Add(new EmptyShellsCountEventSystem(contexts));
        Add(new ShellLevelEventSystem(contexts));
        Add(new ShellLevelRemovedEventSystem(contexts));
        Add(new ShellNewEventSystem(contexts));
        Add(new ShellNewRemovedEventSystem(contexts));
        Add(new AnyNewShellEventSystem(contexts));
        Add(new AnyNewShellRemovedEventSystem(contexts));
        Add(new NewShellPriceEventSystem(contexts));
        Add(new ShellParentEventSystem(contexts));
        Add(new ShellQuantityEventSystem(contexts));
        Add(new RedundantEventSystem(contexts));
        Add(new RedundantRemovedEventSystem(contexts));
        Add(new ShellAnySelectedEventSystem(contexts));
        Add(new ShellAnySelectedRemovedEventSystem(contexts));
        // Runs after both selection systems above it, so snap listeners are notified after plain
        // selection listeners in the same pass.
        Add(new ShellAnySelectedSnapEventSystem(contexts));
        Add(new AnyShellEventSystem(contexts));
        Add(new AnyShellRemovedEventSystem(contexts));
        Add(new ShirtEventSystem(contexts));
        Add(new ShirtRemovedEventSystem(contexts));
        Add(new ShellAnyShopCardHandlerEventSystem(contexts));
        Add(new ShellAnyShopCardHandlerRemovedEventSystem(contexts));
        Add(new ShellAnySlotHandlerEventSystem(contexts));
        Add(new ShellAnySlotHandlerRemovedEventSystem(contexts));
        Add(new ShellAnyUiHandlerEventSystem(contexts));
        Add(new ShellUiHandlerEventSystem(contexts));
    }
}
